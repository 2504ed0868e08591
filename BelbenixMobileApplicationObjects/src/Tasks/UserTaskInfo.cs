/*
 * Summarises a workflow task for a task list: its name, category, description and creation time,
 * the entity it concerns, and which view it opens with which parameters.
 */
using System;
using System.Collections.Generic;

namespace Belbenix.Mobile.ApplicationObjects.Tasks
{
    public class UserTaskInfo
    {
        public string Category { get; set; }
        public DateTime Created { get; set; }
        public string Description { get; set; }

        public Guid FocusEntityGuid { get; set; }

        public string FocusEntityName { get; set; }

        public FocusEntityType FocusEntityType { get; set; }

        public Guid InstanceGuid { get; set; }

        public string Name { get; set; }

        public Guid TaskGuid { get; set; }

        /// <summary>
        /// Holds string pairs for the view. ViewParameterKeys defines key names such as the absence
        /// and Toil Guids.
        /// </summary>
        public IDictionary<string, string> ViewParameters { get; set; }

        /// <summary>
        /// Nullable, so a task can name no view at all, which is not the same as the Other member.
        /// </summary>
        public ViewType? ViewType { get; set; }
    }
}
