/*
 * Plain data used to show an athlete event: the athlete id and names, milestone data, time left
 * and status, with setters that assign the name and nickname directly.
 */
using System;
using System.Collections.Generic;
using DB;
using Jeeves;
using UserInterface;

namespace Game
{
    public partial class SuperAthleteEventDescription
    {
        public bool isOnGolingEvent = false;


        public DB.Athlete.ID id;
        public string AthleteName;
        public string AthleteNickname;
        public string AthleteSecondName;

        public List<MilestoneData> milestoneData;

        public System.TimeSpan timeLeft;

        public EventStatus eventStatus;


        public void SetName(string name)
        {
            AthleteName = name;
        }

        public void SetNickname(string name)
        {
            AthleteNickname = name;
        }
    }
}
