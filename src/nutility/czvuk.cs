using System.Threading;
using System.Media;

namespace nutility
{
    public class czvuk
    {
       private static string soubor;
      /// <summary>
      /// Plays sound/&lt;soubor&gt;.wav. The file name is kept in a shared static field, so calls
      /// that overlap can play the wrong file.
      /// </summary>
      public static Thread zvuk(string soubor)
        {
            czvuk.soubor = soubor;
            ThreadStart job = new ThreadStart(prehraj);
            Thread thread = new Thread(job);
            thread.Start();
            // Playback also runs on the calling thread after the worker has started.
            // SoundPlayer.Play is asynchronous, so neither call waits for the sound to finish.
            prehraj();
            return thread;
        }

       private static void prehraj()
       {
           SoundPlayer sp = new System.Media.SoundPlayer("sound/"+ soubor + ".wav");
           sp.Play();

       }

    }
}
