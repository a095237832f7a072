/*
 * Offers two separate logging paths: a lazily created log4net logger, and a plain file writer that
 * appends lines to per-day, per-type text files in a doorlog folder under the startup directory.
 * The logger property configures log4net from DoorLock.config on first access, and only when that
 * file exists. Both public write methods route through WriteLog, which picks the file from the
 * current date and the log type and discards every failure.
 */
using System;
using log4net;
using log4net.Config;
using System.IO;
using System.Windows.Forms;

namespace MivaTro
{
    /// <summary>
    /// ç¨æ¥åºç¨ç¨åºææ¥å¿çç±». 
    /// </summary>
    public class Log
    {
        #region åéå±å
        private const string LOGGER_NAME = "DoorLockApp.Logging";

        /// <summary>
        /// æ¥å¿è®°å½å¨
        /// </summary>
        static volatile ILog _logInstance = null;

        /// <summary>
        /// Serializes first-time creation so that concurrent first callers configure log4net and
        /// fetch the logger only once.
        /// </summary>
        private static Object loggerLock = new Object();
        #endregion

        #region å±æ§å½æ°
        /// <summary>
        /// è·åæ¥å¿è®°å½å¨
        /// </summary>
        public static ILog logInstance
        {
            get
            {
                //ååºç¨ç¨åºä¸­åªå»ºç«ä¸ä¸ªæ¥å¿è®°å½ç¨çå¯¹è±¡,ç¨åç»§ä½¿ç¨.
                if (_logInstance == null)
                {
                    lock (loggerLock)
                    {
                        // Checked again inside the lock because another thread may have set the
                        // field between the outer test and taking the lock. The volatile field
                        // makes that assignment visible to the unlocked outer check.
                        if (_logInstance == null)
                        {
                            //å¦æå­å¨æ¥å¿é ç½®æä»¶
                            string configFile = Path.Combine(Application.StartupPath, "DoorLock.config");
                            // Without the config file, log4net is left unconfigured, yet a logger
                            // is still fetched and returned.
                            if (File.Exists(configFile))
                            {
                                //å°æ¥å¿é ç½®æä»¶å è½½è¿configåéä¸­.
                                XmlConfigurator.Configure(new FileInfo(configFile));
                            }
                            //è¯·æ±ä¸ä¸ªæ¥å¿è®°å½å¨. LOGGER_NAMEä¸èº«å¹¶ä¸å½±åæ¥å¿æä»¶çåå­,å®çä½ç¨å¨äºæ¯ä¸ªä¸ä¸ªæ¥å¿è®°å½å¨æä»¶çä¸Šçæ¥å¿æ ç­¾ä¸,ç¨æ¥æ¥è¯¢æä»¶ç¨.
                            _logInstance = LogManager.GetLogger(LOGGER_NAME);
                        }
                    }
                }
                return _logInstance;
            }
        }
        #endregion


        #region å¬ç¨æ¹æ³

        /// <summary>
        /// æä¾å¨å¬ç¨çå ä¸ªè®°å½å¼å¸¸æ¥å¿çå½æ°
        /// </summary>
        /// <param name="LogContent">éè¦è¢«è®°å½çå¼å¸¸çè¯¦ç»ä¿¡æ¯</param>
        public static void WriteExceptionLog(string LogContent)
        {
            // Content is written as given, with no timestamp, unlike operate entries.
            WriteLog(LogContent, LogTypeEnum.ExceptionLog);
        }
        /// <summary>
        /// æä¾å¨å¬ç¨çå ä¸ªè®°å½æä½æ¥å¿çå½æ°
        /// </summary>
        /// <param name="LogContent">éè¦è¢«è®°å½çæä½ä¿¡æ¯</param>
        public static void WriteOperateLog(string LogContent)
        {
            // Prefixes the local time in the current culture's default format, then a colon, then
            // the content.
            WriteLog(DateTime.Now.ToString() + ":" + LogContent, LogTypeEnum.OperateLog);
        }

        #endregion

        #region ç§ææ¹æ³
        /// <summary>  
        /// åå§åµÂ¼Â²Â·Â¨   
        /// </summary>  
        private static void WriteLog(string LogContent, LogTypeEnum LogType)
        {
            // Any exception, such as an unwritable folder or a file held open elsewhere, is caught
            // and dropped. Callers never see a logging error, and the entry is silently lost.
            try
            {
                string path = Application.StartupPath + "\\doorlog";
                if (!Directory.Exists(path)) Directory.CreateDirectory(path);
                //ÂµÃƒÂµÂ±Â¦ÃÂµ?
                string curPath = path + "\\" + DateTime.Now.ToString("yyyyMMdd") + LogType + @".txt";
                if (File.Exists(curPath))
                {
                    StreamWriter sw = new StreamWriter(curPath, true);
                    sw.WriteLine(LogContent);
                    sw.Close();
                }
                else
                {
                    // A missing file is created and closed first, then appended to in the same way
                    // as in the existing-file branch.
                    FileStream fs = new FileStream(curPath, FileMode.OpenOrCreate);
                    fs.Close();
                    StreamWriter sw = new StreamWriter(curPath, true);
                    sw.WriteLine(LogContent);
                    sw.Close();
                }
            }
            catch (Exception)
            {
            }
        }
        #endregion

    }

    /// <summary>
    /// å¯ä»¥è¢«è®°å½çæ¥å¿ç±»å
    /// </summary>
    public enum LogTypeEnum
    {
        /// <summary>
        /// å¼å¸¸
        /// </summary>
        ExceptionLog = 1,
        /// <summary>
        /// æä½è¯¦ç»ä¿¡æ¯
        /// </summary>
        OperateLog = 2
    }

}
