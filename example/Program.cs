using System;

namespace MivaTro.Example
{
    /// <summary>
    /// Example FILE KEY [VALUE]: reads KEY from FILE in the program's folder and, given VALUE,
    /// rewrites it and logs the change.
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("Usage: Example FILE KEY [VALUE]");
                return 1;
            }
            try
            {
                Console.WriteLine(args[1] + "=" + Helper.LoadAppConfig(args[0], args[1]));
                if (args.Length > 2)
                {
                    Helper.SaveAppConfig(args[0], args[1], args[2]);
                    string change = args[1] + "=" + Helper.LoadAppConfig(args[0], args[1]);
                    Console.WriteLine(change);
                    Log.WriteOperateLog(args[0] + ": " + change);
                    Log.logInstance.Info(args[0] + ": " + change);
                }
                return 0;
            }
            catch (Exception ex)
            {
                Log.WriteExceptionLog(ex.ToString());
                Console.Error.WriteLine(ex.Message);
                return 1;
            }
        }
    }
}
