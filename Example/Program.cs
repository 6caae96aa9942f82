/*
 * Writes named KensaPar settings to a file through clsSettings and reads them back, printing a few
 * fields of every set loaded. With names after FILE it saves first and then loads; with FILE alone
 * it only loads. Exit code 0 means success, 1 a failed save or load, and 2 no arguments.
 */
using System;
using EI_InspSettings;

namespace Example
{
    /// <summary>
    /// Example.exe FILE NAME...  saves one KensaPar per name to FILE, then loads FILE back.
    /// Example.exe FILE          loads FILE.
    /// </summary>
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: Example.exe FILE [NAME...]");
                return 2;
            }
            clsSettings settings = new clsSettings();

            if (args.Length > 1)
            {
                // There is one set per name after FILE, so "a.dat x y" gives two sets named x and
                // y, with the other fields as new KensaPar() leaves them.
                KensaPar[] sets = new KensaPar[args.Length - 1];
                for (int i = 0; i < sets.Length; i++)
                {
                    sets[i] = new KensaPar();
                    sets[i].kensamei = args[i + 1];
                }
                // A nonzero return from SaveParams counts as failure, and the load is then
                // skipped.
                if (settings.SaveParams(args[0], sets) != 0)
                {
                    Console.WriteLine("Save failed: " + args[0]);
                    return 1;
                }
                Console.WriteLine("Saved " + sets.Length + " set(s) to " + args[0]);
            }

            // After a save, this reads back the file just written. A null result is treated as
            // failure.
            KensaPar[] loaded = settings.LoadParams(args[0]);
            if (loaded == null)
            {
                Console.WriteLine("Load failed: " + args[0]);
                return 1;
            }
            foreach (KensaPar k in loaded)
            {
                Console.WriteLine("kensamei=" + k.kensamei + " inspmode=" + k.inspmode + " matchlevel=" + k.matchlevel
                    + " pixelkyoyou_red=" + k.pixelkyoyou_red + " nud_ellip_perc=" + k.nud_ellip_perc);
            }
            return 0;
        }
    }
}
