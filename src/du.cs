/*
 * Declares small shared types: a five-value date string style enum, a planner mode enum, a click
 * action enum, and the PlannerData struct grouping a planner mode, a date, two day strings and an
 * alarm flag.
 */
using Pellemex.Properties;
using System;
using System.Resources;
using System.Windows.Forms;

namespace Pellemex
{
    internal enum DateStringStyle
    {
        variant1,
        variant2,
        variant3,
        variant4,
        variant5
    }
    public struct PlannerData
    {
        public PlannerMode plannerMode;
        public DateTime date;
        public string daysofweek;
        public string daysofmonth;
        public bool alarmOk;
    }

    public enum PlannerMode
    {
        None = 0,
        One = 1,
        Weekly = 2,
        Monthly = 3,

    }
    internal enum ActionClick
    {
        None,
        OpenUrl,
        StopAlarm
    }
}
