/*
 * Gathers the dashboard's content: the person, the Guids of people away, the task summaries with a
 * separate total count, and which buttons to show.
 */
using System;
using System.Collections.Generic;

using Belbenix.Mobile.ApplicationObjects.Tasks;
using Belbenix.Mobile.DomainObjects.People;

namespace Belbenix.Mobile.ApplicationObjects
{
    public class DashboardData
    {
        public IList<Guid> PeopleAway { get; set; }
        public Person Person { get; set; }
        public IList<UserTaskInfo> Tasks { get; set; }
        /// <summary>
        /// Set apart from Tasks, so nothing here keeps it equal to Tasks.Count.
        /// </summary>
        public int TotalTasksCount { get; set; }
        public VisibleAbsenceButtons VisibleButtons { get; set; }
    }
}
