using System;
using System.Windows.Forms;
using System.Media;
using NAudio.Wave;

namespace Alarm_v3
{
    #region Alarm class
    public static class Alarm
    {
        #region variables
        public static int modus = 1;
        public static int prev_aa_h = -1;
        public static int prev_aa_m = -1;
        public static int prev_ai_h = -1;
        public static int prev_ai_m = -1;

        public static int mode = 0;       // No Alarm Running at the moment - Ready for start
        public static int aa_h = 0;       // Actual Alarm At - Hour
        public static int aa_m = 0;       // Actual Alarm At - Minute
        public static int aa_s = 0;       // Actual Alarm At - Second
        public static int ai_h = 0;       // Actual Alarm In - Hour   
        public static int ai_m = 0;       // Actual Alarm In - Minute
        public static int cur_ai_h = 0;   // Actual Alarm In - Hour   - Current time that has passed since starting alarm
        public static int cur_ai_m = 0;   // Actual Alarm In - Minute
        public static int cur_ai_s = 0;   // Actual Alarm In - second
        #endregion variables


        public static void startAlarmIn(int hour, int min)
        {
            // Calls made while mode is not 0 do nothing, so a running alarm is never overwritten.
            if (mode == 0)
            {                                                // if mode = 0 the alarm is ready to go.
                int h, m, s;                                 // variables                
                DateTime cur = DateTime.Now;                 // get current time
                h = cur.Hour; m = cur.Minute; s = cur.Second;// extract current value of hours, minutes and seconds 

                int n1 = hour * 3600 + min * 60;             // calculate the number of whole second witch we would like the spill out after the alarm sets off                                          
                int n2 = h * 3600 + m * 60 + s;              // number of whole seconds - current time
                int n3 = n1 + n2;                            // variable containing the stamp value of the future alarm start point

                // A single subtraction wraps the target past midnight once; for example 23:30:00
                // plus 1 h gives 88200, which becomes 1800, or 00:30:00.
                if (n3 >= 86400) { n3 -= 86400; }            // fix the point of alarm start and prevent it to go over 24 Hours - 86400 seconds

                // For example n3 = 45296 splits into 12 h, 2096 s left, which is 34 m with 56 s
                // left, so 12:34:56.
                aa_h = n3 / 3600;                            // Returning the calculated variable from seconds to computable value of hour.The hour value may NOT be bigger then 23 
                aa_m = n3 % 3600 / 60;                       // Returning the calculated variable from seconds to computable value of minute.The minute value may NOT be bigger then 59 
                aa_s = n3 % 3600 % 60;                       // Returning the calculated variable from seconds to computable value of seconds.The second value may NOT be bigger then 59 

                // This must run after aa_h, aa_m and aa_s are set, because it reads them.
                getCurrentAlarmIn();                         // writing the variables cur_ai_h, cur_ai_m, cur_ai_s

                mode = 1;                                    // set the running mode on, to prevent the programm from another running - application just created
            }
        }

        public static void startAlarmAt(int hour, int min)
        {
            if (mode == 0)
            {
                mode = 1;                                // activate running mode 

                // hour and min are stored without a range check.
                aa_h = hour;                             // write hour which the user choosed to the alarm clock variable aa_h
                aa_m = min;                              // write minute which the user choosed to the alarm clock variable aa_m
                aa_s = 0;                                // that allways starts with 0 - if we want an alarm clock to work we have so set a time even if the alarm would work with second precision.
                getCurrentAlarmIn();                     // writing the variables that actualize the time of how long will it take till the alarm will start from NOW - current time
            }
        }

        /// <summary>
        /// Recomputes the countdown from the wall clock and aa_*, so the result is always between 0
        /// and 86399 seconds.
        /// </summary>
        public static void getCurrentAlarmIn()
        {
            DateTime cur = DateTime.Now;                               // get the current time
            int cur_h = cur.Hour; int cur_m = cur.Minute; int cur_s = cur.Second; // extract current value of hours, minutes and seconds

            int w1, w2, res = 0;                // initialisation of variables

            w1 = cur_h * 3600 + cur_m * 60 + cur_s;                 // transform current time in seconds
            w2 = aa_h * 3600 + aa_m * 60 + aa_s;                    // transform the alarm_at value in seconds

            // An alarm time equal to the current second gives 0. An earlier time counts as the
            // next day, so at 23:00:00 an alarm at 01:00:00 gives 86400 - 82800 + 3600 = 7200,
            // which is 2 h 0 m 0 s.
            if (w2 >= w1) { res = w2 - w1; }                       // calculating time that will pass - if alarm will start on the current day   
            else if (w2 < w1) { res = 86400 - w1 + w2; }             // calculating time that will pass - if the alarm will start on the next day we have to add 24 hours

            cur_ai_h = res / 3600;                             // calculate current value for hours
            cur_ai_m = res % 3600 / 60;                        // calculate current value for minutes
            cur_ai_s = res % 3600 % 60;                        // calculate currant value for seconds
        }
}
    #endregion Alarm class
}
