// Stand-in for the MasterAudio library (sound is a device): it plays nothing and writes each call
// as one line on standard output, so a run shows what it would play.
namespace DarkTonic.MasterAudio {
	public static class MasterAudio {
		public static void PlaySound(string sType){ System.Console.WriteLine("MasterAudio.PlaySound " + sType); }
		public static void StopAllOfSound(string sType){ System.Console.WriteLine("MasterAudio.StopAllOfSound " + sType); }
		public static void StopEverything(){ System.Console.WriteLine("MasterAudio.StopEverything"); }
		public static void PauseEverything(){ System.Console.WriteLine("MasterAudio.PauseEverything"); }
		public static void ResumeAllPlaylists(){ System.Console.WriteLine("MasterAudio.ResumeAllPlaylists"); }
	}
}
