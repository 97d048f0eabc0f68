/*
 * Schedules one reminder that is one-off, weekly or monthly, and signals it through the OnTime
 * event. Assigning DateEvent stores the schedule, works out the nearest upcoming occurrence with
 * GetNextDate and turns the one-second timer on unless the mode is None. On each tick
 * CheckPlannerState compares the current minute with that occurrence; on a match it records
 * LastEventDate and moves on to the following occurrence, and the tick raises OnTime unless Accept
 * is set. CheckMissedEvent works backwards: GetPreviousDate finds the latest past occurrence after
 * the creation date, and OnTime is raised once for it if it differs from LastEventDate.
 */
using System;
using System.Windows.Forms;
using System.Timers;

namespace Pellemex
{
    public class Planner
    {
        /// <summary>
        /// None switches the timer off in the DateEvent setter, and GetNextDate and GetPreviousDate
        /// return NullDate for it because no case handles it.
        /// </summary>
        public enum RepeatMode
        {
            None = 0,                       // нет повторений
            One = 1,                        // однократно
            Weekly = 2,                     // еженедельно
            Monthly = 3                     // ежемесячно
        }
        /// <summary>
        /// DaysOfWeek and DaysOfMonth hold integers separated by single spaces. Each token goes
        /// through Convert.ToInt32, so an empty or non-numeric token throws FormatException. In
        /// DaysOfWeek, 0 is read as Sunday.
        /// </summary>
        public struct Date
        {
            public RepeatMode Mode;         // режим повторения
            public DateTime StartDate;      // дата события
            public string DaysOfWeek;       // дни недели для повторения по неделям
            public string DaysOfMonth;      // дни месяца для повторения по месяцам
            public DateTime LastEventDate; // дата последнего срабатывания события
            public DateTime CreationEventDate; // дата создания события
        }

        /// <summary>
        /// Acts as the "no date" marker. GetNextDate and GetPreviousDate return it when no
        /// occurrence exists, and the planner skips it when it compares dates.
        /// </summary>
        public static DateTime NullDate = new DateTime(1, 1, 1, 0, 0, 0);

        public delegate void TimeOk();
        public event TimeOk OnTime;

        private DateTime NearEventDate;      // ближашая дата для события

        /// <summary>
        /// The timer raises Elapsed about 60 times a minute, so several ticks land in each event
        /// minute. System.Timers.Timer raises Elapsed on a thread-pool thread when no
        /// SynchronizingObject is set, so OnTime handlers run there.
        /// </summary>
        System.Timers.Timer CheckTimer = new System.Timers.Timer(1000);  // таймер для проверки дат

        private Date _DateEvent = new Date();


        /// <summary>
        /// While this is true, a matching tick does not raise OnTime. The first tick that does not
        /// match sets it back to false.
        /// </summary>
        public bool Accept;

        public Planner()
        {
            CheckTimer.Elapsed += CheckTimer_Tick;
            CheckTimer.Enabled = false;
            // Empty strings instead of null let the Length checks in GetNextDate and
            // GetPreviousDate pass through a fresh planner.
            _DateEvent.DaysOfMonth = string.Empty;
            _DateEvent.DaysOfWeek = string.Empty;
            _DateEvent.Mode = RepeatMode.None;
        }


        // проверка часов
        public void CheckTimer_Tick(object sender, EventArgs e)
        {
            // Only the first tick in the event minute returns true, because CheckPlannerState
            // advances NearEventDate when it matches.
            if (CheckPlannerState())
            {
                if (Accept == false)
                {
                   OnTime();
                }
            }
            else {
                Accept = false;
                }
        }


        // открыть диалог планнера
        public DialogResult OpenPlannerDialog()
        {
            // Date is a struct, so the dialog receives a copy. The planner changes only when the
            // result is OK and the edited value is assigned back through the setter, which also
            // recomputes NearEventDate and the timer state.
            PlannerDialog DateDialog = new PlannerDialog(DateEvent);
            if (DateDialog.ShowDialog() == DialogResult.OK)
            {
                DateEvent = DateDialog._DateEvent;
            }
            return DateDialog.DialogResult;
        }


        // свойство даты
        public Date DateEvent
        {
            get { return _DateEvent; }
            set
            {
                _DateEvent = value;
                // The next occurrence is recomputed at once, so the very next tick compares
                // against the new schedule and not the old one.
                NearEventDate = GetNextDate();
                if (_DateEvent.Mode != RepeatMode.None)
                {
                    CheckTimer.Enabled = true;
                }
                else
                {
                    CheckTimer.Enabled = false;
                }
            }
        }


        // получить следующую ближайшую дату
        public DateTime GetNextDate()
        {
            // Each access to DateEvent below returns a copy of the struct. The method only reads
            // it and never changes the schedule.
            DateTime NowDate = DateTime.Now;
            DateTime resultDate = NullDate;
            string[] daysArray;
            int[] repeatDays;
            // Zero means "no chosen day found yet". This works because weekly days are 1 to 7
            // after Sunday is mapped, and month days start at 1.
            int needDay = 0;                                   
            int dayDelta = 0;
            DateTime resultDay = DateTime.Now;
            switch (DateEvent.Mode)
            {
                case RepeatMode.One:
                    {
                        // Compares the year, then month, day, hour and minute; NullDate is returned
                        // when the date is already past.
                        if (NowDate.Year < DateEvent.StartDate.Year || (NowDate.Year == DateEvent.StartDate.Year &&
                            ((NowDate.Month <= DateEvent.StartDate.Month && NowDate.Day < DateEvent.StartDate.Day) ||
                            (NowDate.Month < DateEvent.StartDate.Month))))
                        {
                            resultDate = new DateTime(DateEvent.StartDate.Year, DateEvent.StartDate.Month, DateEvent.StartDate.Day,
                                                   DateEvent.StartDate.Hour, DateEvent.StartDate.Minute,0);
                        }
                        // The same-day case only counts while the start minute is still ahead.
                        // During the event minute itself the result is NullDate, so a one-off
                        // event fires only once.
                        if (NowDate.Year == DateEvent.StartDate.Year && NowDate.Month == DateEvent.StartDate.Month && NowDate.Day == DateEvent.StartDate.Day
                            && (NowDate.Hour < DateEvent.StartDate.Hour || (NowDate.Hour == DateEvent.StartDate.Hour && NowDate.Minute < DateEvent.StartDate.Minute)))
                        {
                            resultDate = new DateTime(DateEvent.StartDate.Year, DateEvent.StartDate.Month, DateEvent.StartDate.Day,
                                                   DateEvent.StartDate.Hour, DateEvent.StartDate.Minute, 0);
                        }
                        break;
                    }
                case RepeatMode.Weekly:
                    {
                        // With no day chosen there is no date.
                        if (DateEvent.DaysOfWeek.Length == 0) break;
                        daysArray = DateEvent.DaysOfWeek.Split(' ');
                        repeatDays = new int[daysArray.Length];
                        for (int i = 0; i < repeatDays.Length; i++)
                        {
                            repeatDays[i] = Convert.ToInt32(daysArray[i]);
                            // Sunday, which DayOfWeek numbers 0, becomes 7, so the sorted list
                            // runs Monday to Sunday.
                            if (repeatDays[i] == 0) repeatDays[i] = 7;
                        }
                        Array.Sort(repeatDays);
                        int scanDay = 0;
                        if (NowDate.DayOfWeek == System.DayOfWeek.Sunday) scanDay = 7; else scanDay = (int)NowDate.DayOfWeek;
                        foreach (int cDay in repeatDays)
                        {
                            // Skips today when the start time of day has already been reached.
                            // Example: days "1 3 0" sort to [1,3,7]; on Wednesday at 10:00 with a
                            // start of 09:00, day 3 is skipped and day 7 gives Sunday, 4 days
                            // ahead.
                            if (cDay == scanDay &&
                                (NowDate.Hour >= DateEvent.StartDate.Hour && (NowDate.Hour != DateEvent.StartDate.Hour || (NowDate.Hour == DateEvent.StartDate.Hour && NowDate.Minute >= DateEvent.StartDate.Minute))))
                            {
                                continue;
                            }
                            if (cDay >= scanDay)
                            {
                                needDay = cDay;
                                dayDelta = needDay - scanDay;
                                resultDay = NowDate.AddDays(dayDelta);
                                break;
                            }
                        }
                        // No chosen day is left this week, so the earliest one next week is taken.
                        // Example: on Sunday (7) after the start time with [1,3,7], the delta is
                        // (7-7)+1 = 1, which is Monday.
                        if (needDay == 0)
                        {
                            needDay = repeatDays[0];
                            dayDelta = (7 - scanDay) + needDay;
                            resultDay = NowDate.AddDays(dayDelta);
                        }
                        resultDate = new DateTime(resultDay.Year, resultDay.Month, resultDay.Day, DateEvent.StartDate.Hour, DateEvent.StartDate.Minute, 0);
                        break;
                    }
                case RepeatMode.Monthly:
                    {
                        if (DateEvent.DaysOfMonth.Length == 0) break;
                        daysArray = DateEvent.DaysOfMonth.Split(' ');
                        repeatDays = new int[daysArray.Length];
                        for (int i = 0; i < repeatDays.Length; i++)
                        {
                            repeatDays[i] = Convert.ToInt32(daysArray[i]);
                        }
                        Array.Sort(repeatDays);
                        dayDelta = 0;
                        foreach (int cDay in repeatDays)
                        {
                            if (cDay == NowDate.Day &&
                                (NowDate.Hour >= DateEvent.StartDate.Hour && (NowDate.Hour != DateEvent.StartDate.Hour || (NowDate.Hour == DateEvent.StartDate.Hour && NowDate.Minute >= DateEvent.StartDate.Minute)))
                                )
                            {
                                continue;
                            }
                            // A chosen day must also exist in the current month. Example: days "5
                            // 31" on April 20 at noon skip 31 because April has 30 days, then wrap
                            // to day 5 with a delta of (30-20)+5 = 15, which is May 5.
                            if (cDay >= NowDate.Day && DateTime.DaysInMonth(NowDate.Year, NowDate.Month) >= cDay)
                            {
                                needDay = cDay;
                                dayDelta = needDay - NowDate.Day;
                                resultDay = NowDate.AddDays(dayDelta);
                                break;
                            }
                        }
                        if (needDay == 0)
                        {
                            needDay = repeatDays[0];
                            dayDelta = (DateTime.DaysInMonth(NowDate.Year, NowDate.Month) - NowDate.Day) + needDay;
                            // A day that next month lacks, e.g. the 30th after January, comes in the
                            // month after it.
                            if (needDay > DateTime.DaysInMonth(NowDate.AddMonths(1).Year, NowDate.AddMonths(1).Month))
                                dayDelta += DateTime.DaysInMonth(NowDate.AddMonths(1).Year, NowDate.AddMonths(1).Month);
                            resultDay = NowDate.AddDays(dayDelta);
                        }
                        resultDate = new DateTime(resultDay.Year, resultDay.Month, resultDay.Day, DateEvent.StartDate.Hour, DateEvent.StartDate.Minute, 0);
                        break;
                    }
            }
            return resultDate;
        }


        // проверка пропущенных событий
        public bool CheckMissedEvent()
        {
            // The latest past occurrence is compared with LastEventDate, so repeated calls raise
            // OnTime at most once for each occurrence.
            DateTime Last = GetPreviousDate();
            if (Last == NullDate)
            {
                return false;
            }
            if (DateEvent.LastEventDate == Last)
            {
                return false;
            }
            // The field is written through _DateEvent because the DateEvent getter returns a copy,
            // and a change to that copy would be lost.
            _DateEvent.LastEventDate = Last;
            OnTime();
            return true;
        }


        // проверка события
        public bool CheckPlannerState() {
            DateTime nowDate = DateTime.Now;
            // The comparison runs down to the minute and ignores seconds, so any tick within the
            // event minute matches.
            if (nowDate.Day == NearEventDate.Day &&
                nowDate.Year == NearEventDate.Year &&
                nowDate.Month == NearEventDate.Month &&
                nowDate.Hour == NearEventDate.Hour &&
                nowDate.Minute == NearEventDate.Minute) {
                _DateEvent.LastEventDate = NearEventDate;
                NearEventDate = GetNextDate();
                return true;
            }
            else {
                // A minute that went by unseen, e.g. while the computer slept, moves the next date
                // on, so later events still fire.
                if (NearEventDate != NullDate && nowDate > NearEventDate) NearEventDate = GetNextDate();
                return false;
                }
            }


        // узнать предыдущую дату выполнения
        private DateTime GetPreviousDate()
        {
            DateTime NowDate = DateTime.Now;
            DateTime resultDate = NullDate;
            string[] daysArray;
            int[] repeatDays;
            int needDay = 0;
            int dayDelta = 0;
            DateTime lastDay;
            switch (DateEvent.Mode)
            {
                case RepeatMode.One:
                    {
                        // Returns StartDate as stored, seconds included. Then it must still be
                        // later than CreationEventDate.
                        if (NowDate > DateEvent.StartDate)
                        {
                            resultDate = DateEvent.StartDate;
                        }
                        break;
                    }
                case RepeatMode.Weekly:
                    {
                        // With no day chosen there is no date.
                        if (DateEvent.DaysOfWeek.Length == 0) break;
                        daysArray = DateEvent.DaysOfWeek.Split(' ');
                        repeatDays = new int[daysArray.Length];
                        for (int i = 0; i < repeatDays.Length; i++)
                        {
                            repeatDays[i] = Convert.ToInt32(daysArray[i]);
                            if (repeatDays[i] == 0) repeatDays[i] = 7;
                        }
                        int scanDay = 0;
                        if (NowDate.DayOfWeek == System.DayOfWeek.Sunday) scanDay = 7; else scanDay = (int)NowDate.DayOfWeek;
                        Array.Sort(repeatDays);
                        Array.Reverse(repeatDays);
                        foreach (int cDay in repeatDays)
                        {
                            // Here the current minute itself does not count as past. Example: with
                            // [7,3,1] on Wednesday at 08:00 and a start of 09:00, day 3 is skipped
                            // and day 1 gives Monday, 2 days back.
                            if (cDay == scanDay &&
                                (NowDate.Hour < DateEvent.StartDate.Hour || (NowDate.Hour == DateEvent.StartDate.Hour && NowDate.Minute <= DateEvent.StartDate.Minute))
                                )
                            {
                                continue;
                            }
                            if (cDay <= scanDay)
                            {
                                needDay = cDay;
                                dayDelta = scanDay - needDay;
                                lastDay = NowDate.AddDays(-dayDelta);
                                 resultDate = new DateTime(lastDay.Year,lastDay.Month,lastDay.Day, DateEvent.StartDate.Hour, DateEvent.StartDate.Minute, 0);
                                break;
                            }
                        }
                        // Sorting ascending again puts the latest weekday last. Example: on Monday
                        // at 08:00 with [1,3,7], day 1 is skipped and the wrap picks 7 with a
                        // delta of (7-7)+1 = 1, which is yesterday, Sunday.
                        Array.Sort(repeatDays);
                        if (needDay == 0)
                        {
                            needDay = repeatDays[repeatDays.Length - 1];
                            dayDelta = (7 - needDay) + scanDay;
                            lastDay = NowDate.AddDays(-dayDelta);
                            resultDate = new DateTime(lastDay.Year, lastDay.Month, lastDay.Day, DateEvent.StartDate.Hour, DateEvent.StartDate.Minute, 0);
                        }
                        break;
                    }
                case RepeatMode.Monthly:
                    {
                        if (DateEvent.DaysOfMonth.Length == 0) break;
                        daysArray = DateEvent.DaysOfMonth.Split(' ');
                        repeatDays = new int[daysArray.Length];
                        for (int i = 0; i < repeatDays.Length; i++)
                        {
                            repeatDays[i] = Convert.ToInt32(daysArray[i]);
                        }
                        Array.Sort(repeatDays);
                        Array.Reverse(repeatDays);

                        dayDelta = 0;
                        foreach (int cDay in repeatDays)
                        {
                            if (cDay == NowDate.Day &&
                                (NowDate.Hour < DateEvent.StartDate.Hour || (NowDate.Hour == DateEvent.StartDate.Hour && NowDate.Minute <= DateEvent.StartDate.Minute))
                                )
                            {
                                continue;
                            }
                            // Any day up to today exists in the current month, so unlike
                            // GetNextDate no month-length check is needed.
                            if (cDay <= NowDate.Day)
                            {
                                needDay = cDay;
                                dayDelta = NowDate.Day - needDay;
                                lastDay = NowDate.AddDays(-dayDelta);
                                resultDate = new DateTime(lastDay.Year, lastDay.Month, lastDay.Day, DateEvent.StartDate.Hour, DateEvent.StartDate.Minute, 0);
                                break;
                            }
                        }
                        Array.Sort(repeatDays);
                        if (needDay == 0)
                        {
                            needDay = repeatDays[repeatDays.Length - 1];
                            // The previous month may lack the latest days, e.g. the 31st after
                            // November: the latest day it has is taken, and when it has none of them,
                            // the latest day of the month before it.
                            int previousMonthDays = DateTime.DaysInMonth(NowDate.AddMonths(-1).Year, NowDate.AddMonths(-1).Month);
                            // Example: days "15 31" on December 5 before the start time. November
                            // has 30 days, so needDay becomes 15, and the delta is 30-15+5 = 20,
                            // which gives November 15. With days "31" on March 10 of a non-leap
                            // year, February has 28 days, so the delta starts at January's 31 and
                            // adds 28-31+10, which gives 38 days back, January 31.
                            if (repeatDays[0] > previousMonthDays)
                                dayDelta = DateTime.DaysInMonth(NowDate.AddMonths(-2).Year, NowDate.AddMonths(-2).Month);
                            else
                                foreach (int cDay in repeatDays) if (cDay <= previousMonthDays) needDay = cDay;
                            // January uses December of the previous year, because NowDate.Month -
                            // 1 would give month 0, which DateTime.DaysInMonth rejects with
                            // ArgumentOutOfRangeException.
                            if (NowDate.Month == 1)
                            {
                                dayDelta += DateTime.DaysInMonth(NowDate.Year - 1, 12) - needDay + NowDate.Day;
                            }
                            else
                            {
                                dayDelta += DateTime.DaysInMonth(NowDate.Year, NowDate.Month - 1) - needDay + NowDate.Day;
                            }
                            lastDay = NowDate.AddDays(-dayDelta);
                            resultDate = new DateTime(lastDay.Year, lastDay.Month, lastDay.Day, DateEvent.StartDate.Hour, DateEvent.StartDate.Minute, 0);
                        }
                        break;
                    }
            }
            // A past occurrence that falls at or before CreationEventDate is reported as NullDate,
            // which is treated as no missed event.
            if (resultDate > DateEvent.CreationEventDate)
                return resultDate;
            else
                return NullDate;
        }


    }
}
