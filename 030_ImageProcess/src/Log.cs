/*
 * Appends timestamped success and failure lines to one log file per day, with the directory and
 * level taken from registry values that have fallbacks. The file name is fixed in the constructor,
 * so an instance kept past midnight keeps writing to the file for the day it was created.
 */
using System;
using System.IO;
using PrisaTix.UtilityTools;


namespace ImageProcess
{
	/// <summary>
	/// 公用记录文件类
	/// </summary>
	public class Log
	{
        // 配置表中路径
        private string _logPath = ""; 
        // 月份缩 写
        private string[] month_in_3chars = {"Jan","Feb","Mar","Apr","May","Jun","Jul","Aug","Sep","Oct","Nov","Dec"};
        // Log文件
        private string logfile = "";
        // 当前月分
        private string month;
        // 写流变量
        private StreamWriter sw;
        // Log级别
        private int LogLevel = 0;

		/// <summary>
		/// 公用记录文件类构造函数
		/// </summary>
		public Log()
		{
            /* 取得Log文件的输出路径 */
            try//配置文件/注册表中存储路径
            {
                _logPath = RegUtilityAdapter.ReadReg("LogPath");
            }
            catch
            {
                _logPath = System.IO.Path.Combine(System.Environment.CurrentDirectory , "Log");
            }

            /** 取得配置表中：LogLevel */
            try
            {
                // Any read or parse failure gives level 0, at which neither SuccessLog nor
                // FailureLog writes anything.
                LogLevel = Convert.ToInt32(RegUtilityAdapter.ReadReg("LogLevel"));
            }
            catch
            {
                LogLevel = 0;
            }

			/* 生成Log文件名，按天记录 */
			month = month_in_3chars[DateTime.Today.Month -1];
			// Month 3, day 5 gives "SearchablePdfGen_Mar_5.log" under _logPath. The directory is
			// not created here, so writes are skipped silently if it is missing.
			logfile = _logPath + "\\SearchablePdfGen_" +
					month + "_" +
					DateTime.Today.Day.ToString() +
					".log";
		}

        /// <summary>
        /// 成功记录并文件中保存
        /// </summary>
        /// <param name="remarks">具体的成功信息</param>
		public void SuccessLog(string remarks)
		{
            /* 日志级别 2 （系统启动结束 转换结束, 成功转换结束） */
            /* 日志级别 5 （系统启动结束 系统失败 转换结束,转换失败 转换开始,成功转换结束） */
            if (LogLevel != 2 && LogLevel != 5)
            {
                // Only levels 2 and 5 record successes, and only 3 and 5 record failures, so 5
                // enables both.
                return;
            }
            try
            {
                // Each call opens, appends and closes the file, and exceptions are swallowed so
                // that logging never fails the caller.
                sw = File.AppendText(logfile);
                // The "s" format gives a sortable local time such as yyyy-MM-ddTHH:mm:ss.
                sw.WriteLine(System.DateTime.Now.ToString("s") + " SUCC\t" + remarks);
                sw.Close();
            }
            catch
            {
            }
		}
        /// <summary>
        /// 失败记录并文件中保存
        /// </summary>
        /// <param name="msg">具体的失败信息</param>
		public void FailureLog(string msg)
		{
            /* 日志级别 3 （系统输出错误 转换失败） */
            /* 日志级别 5 （系统启动结束 系统失败 转换结束,转换失败 转换开始,成功转换结束） */
            if (LogLevel != 3 && LogLevel != 5)
            {
                return;
            }
            try
            {
                sw = File.AppendText(logfile);
                sw.WriteLine(System.DateTime.Now.ToString("s") + " FAIL\t" + msg);
                sw.Close();
            }
            catch
            {
            }
		}
	}
}
