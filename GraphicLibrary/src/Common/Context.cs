/*
 * Application-wide static state shared by the designer: the selected object with its change
 * notification, view settings (grid, sheet, scroll, zoom), drawing surface references, and a
 * nested License class that settles trial status once from the stored serial.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataContract;
using SeriousBit.Licensing;

namespace Common
{
    public class Context
    {
        /// <summary>
        /// Raised with null sender and null arguments on every assignment to SelectedEcardObject,
        /// even when the same object is assigned again.
        /// </summary>
        public static EventHandler SelectedEcardObjectChanged;

        public static Graphics Graphics;
        public static Size PnlMainSize;

        public static Control PnlPanelHorizontalScale;
        public static Control PnlPanelVerticalScale;

        private static EcardBase _selectedEcardObject;
        public static EcardBase SelectedEcardObject
        {
            get { return _selectedEcardObject; }
            set
            {
                _selectedEcardObject = value;
                if (SelectedEcardObjectChanged != null) SelectedEcardObjectChanged(null, null);
            }
        }

        // if a shape is selected on the Ecard Design the index of the Border of it 
        public static int? SelectedEcardDraggableBorderIndex;

        public static bool ShowGrid = false;
        public static SheetEnum SelectedSheet = SheetEnum.Front;

        public static int ScrollX = 0;
        public static int ScrollY = 0;
        /// <summary>
        /// TreeShape.Draw(g) sets Zoom, ScrollX and ScrollY to neutral values while it renders and
        /// then restores them.
        /// </summary>
        public static float Zoom = 1;

        public static Point EcardCenter;
        public static Size AreaSize;

        public static Point MouseLocation;

        public static string OriginalSerializedProject;

        public class License
        {
            public static int UserSerialId;
            public static string DeveloperName = "Jane Sample";
            public static string DeveloperSerial = "YOUR-DEVELOPER-SERIAL";
            public static string PublicKey = "YOUR-PUBLIC-KEY";
            public static bool IsTrial = true;

            /// <summary>
            /// Init runs once, on first use of License, so later changes to UserSerial do not
            /// recompute IsTrial or UserSerialId.
            /// </summary>
            static License()
            {
                Init();
            }

            public static string UserSerial
            {
                get
                {
                    return Settings1.Default.serial;
                }
                set
                {
                    Settings1.Default.serial = value;
                    // Every assignment saves the settings at once.
                    Settings1.Default.Save();
                }
            }

            public static bool UserSerialIsInBlackList
            {
                get
                {
                    // Only the value "A" counts as blacklisted; any other stored value reads as
                    // false.
                    return Settings1.Default.sn == "A";
                }
                set
                {
                    Settings1.Default.sn = value ? "A" : "B";
                    Settings1.Default.Save();
                }
            }

            private static void Init()
            {
                try
                {
                    var serialManager = new SerialsManager(DeveloperName, DeveloperSerial);
                    serialManager.PublicKey = PublicKey;
                    // If anything throws before this assignment, IsTrial keeps its initial true.
                    IsTrial = !serialManager.IsValid(UserSerial) || UserSerialIsInBlackList;
                    UserSerialId = serialManager.GetID(UserSerial);
                }
                catch (System.Exception e)
                {
                    // Errors are logged and swallowed so the type still initializes; if GetID
                    // throws, UserSerialId stays 0.
                    CLogger.WriteLog(Common.ELogLevel.ERROR, e.ToString());
                }
            }
        }
    }
}
