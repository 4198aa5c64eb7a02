using System.Collections.Generic;
using System.Windows.Media;

namespace DS_80.Config
{
    public class Config
    {
        /// <summary>
        /// Every screen of the display. ButtonNavigationVM reads CURRENTVIEW to decide what a
        /// button does, and ViewNavigationVM writes it each time a screen opens.
        /// </summary>
        public enum VIEW_NAVIGATE
        {
            OFF,
            MAIN_VIEW,
            CONTRAST_VIEW,
            DIMMER_VIEW,
            MENU_DISTANCE_RUN,
            MENU_DEMO,
            MENU_SYSTEM_MENU,
            MENU_SYSTEM_MENU2,
            DRD_DATE_DISPLAY,
            DRD_DATE_DISPLAY_1,
            DRD_DATE_DISPLAY_2,
            DRD_RESET,
            DRD_RESET_1,
            DRD_RESET_2,
            DRD_SET,
            DRD_SET_ADJUST_1,
            DRD_SET_ADJUST_2,
            DRD_SET_ADJUST_3,
            DRD_SET_ADJUST_4,
            DRD_SET_ADJUST_5,
            DRD_SET_ADJUST_6,
            DEMO_SPEED,
            DEMO_SPEED_ADJUST,
            DEMO_DATE_DISPLAY,
            DEMO_DATE_DISPLAY_1,
            DEMO_DATE_DISPLAY_2,
            DEMO_DATE_DISPLAY_ON,
            SHIP_SPEED_AVG,
            SHIP_SPEED_AVG_1,
            SHIP_SPEED_AVG_2,
            SHIP_SPEED_AVG_3,
            SHIP_SPEED_AVG_4,
            SPEED_OFFSET,
            SPEED_OFFSET_1,
            SPEED_OFFSET_2,
            SPEED_OFFSET_3,
            TRACK_DEPTH,
            TRACK_DEPTH_1,
            TRACK_DEPTH_2,
            XDR_OFFSET,
            XDR_OFFSET_1,
            XDR_OFFSET_2,
            SPD_DATE_SELECT,
            SPD_DATE_SELECT_1,
            SPD_DATE_SELECT_2,
            SPD_DATE_SELECT_GPS,
            SYS2_TEST,
            SYS2_DIMMER,
            SYS2_DIMMER_1,
            SYS2_DIMMER_2,
            SYS2_LANGUAGE,
            SYS2_LANGUAGE_1,
            SYS2_LANGUAGE_2
        }

        /// <summary>
        /// The panel starts switched off.
        /// </summary>
        public static VIEW_NAVIGATE CURRENTVIEW = VIEW_NAVIGATE.OFF;

        /// <summary>
        /// Seconds the power button must be held to close the program.
        /// </summary>
        public const int timeShutdown = 3;

        public const int dimmer_default = 5;
        public const int contrast_default = 10;

        public static Brush brushSelection = Brushes.Black;

        // The choices of each screen. The first of each group is the starting value.
        public const string DATE_DISPLAY_OPTION_1 = "SHOW";
        public const string DATE_DISPLAY_OPTION_2 = "HIDE";
        public const string DATE_DISPLAY = DATE_DISPLAY_OPTION_1;

        public const string RESET_OPTION_1 = "RESET 1";
        public const string RESET_OPTION_2 = "RESET 2";

        public const string DEMO_DATE_OPTION_1 = "OFF";
        public const string DEMO_DATE_OPTION_2 = "ON";

        public const string SHIP_SPEED_AVG_OPTION1 = "32s";
        public const string SHIP_SPEED_AVG_OPTION2 = "16s";
        public const string SHIP_SPEED_AVG_OPTION3 = "8s";
        public const string SHIP_SPEED_AVG_OPTION4 = "4s";

        public const string SPD_DATE_OPTION1 = "GPS";
        public const string SPD_DATE_OPTION2 = "OFF";

        public const string DIMMER_OPTION1 = "DAY";
        public const string DIMMER_OPTION2 = "NIGHT";

        public const string LANGUAGE_OPTION1 = "ENGLISH";
        public const string LANGUAGE_OPTION2 = "TIẾNG VIỆT";

        /// <summary>
        /// The demo speeds that left and right step through, in order.
        /// </summary>
        public static List<string> DEMO_SPEED_TOLERANCE = new List<string> { "5", "10", "15", "20", "25", "30" };
        public const string DEMO_SPEED_OPTION = "10";

        // The starting values of the digits.
        public const int SET_OPTION_1 = 0;
        public const int SET_OPTION_2 = 0;
        public const int SET_OPTION_3 = 0;
        public const int SET_OPTION_4 = 0;
        public const int SET_OPTION_5 = 0;
        public const int SET_OPTION_6 = 0;

        public const int XDR_OFFSET_OPTION_1 = 0;
        public const int XDR_OFFSET_OPTION_2 = 0;

        public const int TRACK_DEPTH_OPTION_1 = 0;
        public const int TRACK_DEPTH_OPTION_2 = 0;

        public const string SPEED_OFFSET_OPTION_1 = "+";
        public const int SPEED_OFFSET_OPTION_2 = 0;
        public const int SPEED_OFFSET_OPTION_3 = 0;

        /// <summary>
        /// The LCD background for a contrast level (1 to 62) and a dimmer level (0 to 8). Contrast
        /// pulls each channel of the colour "#RRGGBB" from mid grey to its full value, and the
        /// dimmer scales its brightness down to black at 0.
        /// </summary>
        public static Brush AdjustColor(int contrast, int dimmer, string color)
        {
            Color baseColor = (Color)ColorConverter.ConvertFromString(color);
            byte Channel(byte c) => (byte)((128 + (c - 128) * contrast / 62.0) * dimmer / 8.0);
            return new SolidColorBrush(Color.FromRgb(Channel(baseColor.R), Channel(baseColor.G), Channel(baseColor.B)));
        }
    }
}
