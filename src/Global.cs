/*
 * Holds process-wide mutable static values that any code in the application can read or change: a
 * name string, an integer flag, a result code, a form name, message and handle integers, and an
 * ArrayList of keys.
 */
using System.Collections;

namespace MivaTro
{
    public class Global
    {
        /// <summary>
        /// é¢åç§°
        /// </summary>
        public static string CompanyName = string.Empty;

        #region è¿åå¼å¤çç¸å³å¨å±åé
        /// <summary>
        /// ç¨äºæ é¨æä½æ¯å¦éè¦è¿æ¶æ§å¶å©æå¶ä»åè½äºä»¶éIDçåéã
        /// </summary>
        public static int Check = 1;
        #endregion


        public static int result = 0;
        public static string FormName = "";
        public static int HandleMsg = 0x4A;
        public static int HandlePtr = 0x0;
        public static int DoorHandle = 0x0;
        public static ArrayList keylist = new ArrayList();
    }
}
