/*
 * Tests Planner's date rules with no window. PlannerWith builds a planner around a Planner.Date,
 * and every start is taken from today's clock so the checks hold on any day. The tests cover
 * GetNextDate for one-time, weekly and monthly events, CheckPlannerState for a minute that passed
 * unseen, and CheckMissedEvent for missed runs.
 */
using System;
using System.Reflection;
using Xunit;

namespace Pellemex.Tests
{
    public class PlannerTests
    {
        private static Planner PlannerWith(Planner.RepeatMode mode, DateTime start, string daysOfWeek = "", string daysOfMonth = "", DateTime created = default(DateTime))
        {
            var planner = new Planner();
            planner.DateEvent = new Planner.Date { Mode = mode, StartDate = start, DaysOfWeek = daysOfWeek, DaysOfMonth = daysOfMonth, CreationEventDate = created };
            return planner;
        }

        private static DateTime ToMinute(DateTime time)
        {
            return new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, 0);
        }

        [Fact]
        public void Once_NextDateIsTheStartUntilItPasses()
        {
            DateTime soon = ToMinute(DateTime.Now.AddMinutes(2));
            Assert.Equal(soon, PlannerWith(Planner.RepeatMode.One, soon).GetNextDate());
            // A start a day back has passed and a new planner has no event, so both give NullDate.
            Assert.Equal(Planner.NullDate, PlannerWith(Planner.RepeatMode.One, DateTime.Now.AddDays(-1)).GetNextDate());
            Assert.Equal(Planner.NullDate, new Planner().GetNextDate());

            DateTime nextNewYear = new DateTime(DateTime.Now.Year + 1, 1, 1);
            // Around the year's end, next 1 January at midnight is still ahead, while 31 December
            // 23:59 of last year has passed.
            Assert.Equal(nextNewYear, PlannerWith(Planner.RepeatMode.One, nextNewYear).GetNextDate());
            Assert.Equal(Planner.NullDate, PlannerWith(Planner.RepeatMode.One, nextNewYear.AddYears(-1).AddMinutes(-1)).GetNextDate());
        }

        [Fact]
        public void Weekly_TodaysPassedSlotMovesToTheSameDayNextWeek()
        {
            DateTime today = DateTime.Today;
            string day = ((int)today.DayOfWeek).ToString();
            // DaysOfWeek holds DayOfWeek numbers separated by spaces; today's midnight slot is
            // already over, so the next run is a week later.
            Assert.Equal(today.AddDays(7), PlannerWith(Planner.RepeatMode.Weekly, today, day).GetNextDate());

            string tomorrow = ((int)today.AddDays(1).DayOfWeek).ToString();
            // With tomorrow listed too, tomorrow comes first; with no days listed, there is no
            // next date.
            Assert.Equal(today.AddDays(1), PlannerWith(Planner.RepeatMode.Weekly, today, tomorrow + " " + day).GetNextDate());
            Assert.Equal(Planner.NullDate, PlannerWith(Planner.RepeatMode.Weekly, today).GetNextDate());
        }

        [Fact]
        public void Monthly_TodaysPassedSlotMovesToNextMonth_DaysPastTheMonthAreSkipped()
        {
            DateTime today = DateTime.Today;
            int daysInMonth = DateTime.DaysInMonth(today.Year, today.Month);
            // Today's day of the month at midnight has passed, so on the 10th of a 30-day month,
            // 10 + 30 days gives the 10th of the next.
            Assert.Equal(today.AddDays(daysInMonth), PlannerWith(Planner.RepeatMode.Monthly, today, daysOfMonth: today.Day.ToString()).GetNextDate());

            // Day 32 never exists and is skipped, leaving the 1st of next month.
            DateTime next = PlannerWith(Planner.RepeatMode.Monthly, today, daysOfMonth: "1 32").GetNextDate();
            Assert.Equal(new DateTime(today.Year, today.Month, 1).AddMonths(1), next);
            Assert.Equal(Planner.NullDate, PlannerWith(Planner.RepeatMode.Monthly, today).GetNextDate());
        }

        [Fact]
        public void Monthly_EachDayComesOnThatDay_AlsoInMonthsThatLackIt()
        {
            // Each day from 1 to 31, on an event made a year back, must come on its own day and be
            // found as missed on that day.
            for (int day = 1; day <= 31; day++)
            {
                Planner planner = PlannerWith(Planner.RepeatMode.Monthly, DateTime.Today.AddHours(12), daysOfMonth: day.ToString(), created: DateTime.Now.AddYears(-1));
                planner.OnTime += () => { };
                Assert.Equal(day, planner.GetNextDate().Day);
                Assert.True(planner.CheckMissedEvent());
                Assert.Equal(day, planner.DateEvent.LastEventDate.Day);
            }
        }

        [Fact]
        public void MinuteGoneByUnseen_TheNextDateMovesOn()
        {
            // Set for every weekday; NearEventDate is private, so reflection puts it five minutes
            // in the past.
            Planner planner = PlannerWith(Planner.RepeatMode.Weekly, DateTime.Today, "0 1 2 3 4 5 6");
            // The computer slept through the planned minute.
            FieldInfo nearEventDate = typeof(Planner).GetField("NearEventDate", BindingFlags.NonPublic | BindingFlags.Instance);
            nearEventDate.SetValue(planner, DateTime.Now.AddMinutes(-5));
            // CheckPlannerState gives false for a minute already gone and moves NearEventDate on
            // to the next date.
            Assert.False(planner.CheckPlannerState());
            Assert.Equal(planner.GetNextDate(), nearEventDate.GetValue(planner));
        }

        [Fact]
        public void MissedEvent_ReportedOnceAndNotBeforeTheEventWasMade()
        {
            DateTime yesterdayNoon = DateTime.Today.AddDays(-1).AddHours(12);
            string day = ((int)yesterdayNoon.DayOfWeek).ToString();
            Planner planner = PlannerWith(Planner.RepeatMode.Weekly, yesterdayNoon, day, created: yesterdayNoon.AddDays(-30));
            int fired = 0;
            planner.OnTime += () => fired++;

            // The first check reports yesterday noon and raises OnTime; the second finds it
            // already in LastEventDate, so fired stays 1.
            Assert.True(planner.CheckMissedEvent());
            Assert.Equal(yesterdayNoon, planner.DateEvent.LastEventDate);
            Assert.False(planner.CheckMissedEvent());
            Assert.Equal(1, fired);

            // An event made now has missed nothing, and a monthly event with no days has no run to
            // miss.
            Planner fresh = PlannerWith(Planner.RepeatMode.Weekly, yesterdayNoon, day, created: DateTime.Now);
            fresh.OnTime += () => fired++;
            Assert.False(fresh.CheckMissedEvent());
            Assert.False(PlannerWith(Planner.RepeatMode.Monthly, yesterdayNoon, created: yesterdayNoon.AddDays(-30)).CheckMissedEvent());

            Planner monthly = PlannerWith(Planner.RepeatMode.Monthly, yesterdayNoon, daysOfMonth: yesterdayNoon.Day.ToString(), created: yesterdayNoon.AddDays(-1));
            monthly.OnTime += () => fired++;
            Assert.True(monthly.CheckMissedEvent());
            Assert.Equal(yesterdayNoon, monthly.DateEvent.LastEventDate);
            Assert.Equal(2, fired);
        }
    }
}
