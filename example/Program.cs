/*
 * Builds one channel parameter record and prints it and a copy of it. It then checks the channel's
 * brightness against an inclusive 0 to 255 range and prints a command result that carries the
 * channel name.
 */
using System;
using BX_struct_space;

namespace BX_struct_example
{
    class Program
    {
        static void Main()
        {
            _stuChParm stuCh = new _stuChParm()
            {
                nChNo = 1,
                strCh = "CH1",
                bOpen = true,
                eMode = eTriggerMode.Trigger,
                nBright = 128,
                nLightTime = 100,
                nLightDelay = 10,
                nsynchroDelay = 5,
                nsynchroWidth = 20,
                nTwinkleTimes = 1,
            };
            Console.Write(stuCh.MyToString());
            Console.Write(stuCh.MyCopyTo().MyToString());

            RangeValue rangeBright = new RangeValue("0", "255");
            rangeBright.current = stuCh.nBright.ToString();
            // IsInRange reads the bounds and the current value as numbers, so 128 falls inside 0
            // to 255 and this line prints True.
            Console.WriteLine("nBright " + rangeBright.current + " in " + rangeBright.MyToString_KuoHao() + ": " + rangeBright.IsInRange());

            _stuReturnRes stuRes = new _stuReturnRes()
            {
                strComm = "SET V=128",
                strInfo1 = stuCh.strCh,
                bOK = true,
            };
            Console.WriteLine(stuRes.MyToString());
        }
    }
}
