using System.Threading;
using System.Media;

namespace nutility
{
    public class czvuk
    {
      /// <summary>
      /// Plays sound/&lt;soubor&gt;.wav on a worker thread, which gets the file name as its own
      /// argument.
      /// </summary>
      public static Thread zvuk(string soubor)
        {
            ParameterizedThreadStart job = new ParameterizedThreadStart(prehraj);
            Thread thread = new Thread(job);
            thread.Start(soubor);
            return thread;
        }

       private static void prehraj(object soubor)
       {
           SoundPlayer sp = new System.Media.SoundPlayer("sound/"+ soubor + ".wav");
           sp.Play();

       }

    }
}
