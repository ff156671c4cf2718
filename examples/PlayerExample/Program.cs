// Example: does the part of the player program that finds recordings, loads them into the player
// model (005) and plays them, printing the model's notifications.
using System;
using System.Globalization;
using System.Threading;
using VELTEVAN.Interop.FoundationObjectInterfaces;
using VELTEVAN.Model.Player;

namespace VELTEVAN.Examples.PlayerExample
{
    public static class Program
    {
        /// <summary>
        /// PlayerExample.exe folder label from to   (times as yyyy-MM-ddTHH:mm:ss, UTC)
        /// </summary>
        public static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: PlayerExample.exe folder label from to");
                return 1;
            }
            // AssumeUniversal reads a time without an offset as UTC, and AdjustToUniversal keeps
            // the result in UTC. So "…T09:00:00" stays 09:00 UTC, while "…T09:00:00+02:00" becomes
            // 07:00 UTC.
            DateTime from = DateTime.Parse(args[2], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
            DateTime to = DateTime.Parse(args[3], CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);

            ITREContentFile[] files;
            try
            {
                // Any failure of the finder comes as a PlayerException, and its HResult is printed
                // as eight hex digits.
                files = ContentFinder.FindContent(args[0], args[1], from, to);
            }
            catch (PlayerException ex)
            {
                Console.WriteLine("Find '{0}': {1} (0x{2:X8}) {3}", args[1], ex.GetType().Name, ex.HResult, ex.Message);
                return 2;
            }
            Console.WriteLine("Found {0} recordings of '{1}':", files.Length, args[1]);
            foreach (ITREContentFile file in files)
            {
                // FromFileTimeUtc keeps the listed times in UTC, matching the parsed arguments.
                Console.WriteLine("  {0} {1:u} - {2:u}", file.Label, DateTime.FromFileTimeUtc(file.StartTime), DateTime.FromFileTimeUtc(file.EndTime));
            }
            try
            {
                // The label with "-none" appended is searched only to show how the finder reports
                // it. The result is discarded, and only a PlayerException is printed.
                ContentFinder.FindContent(args[0], args[1] + "-none", from, to);
            }
            catch (PlayerException ex)
            {
                Console.WriteLine("Find '{0}-none': {1} (0x{2:X8}) {3}", args[1], ex.GetType().Name, ex.HResult, ex.Message);
            }

            // The player is disposed at the end of the using block, after the final status line.
            using (ContentPlayer player = new ContentPlayer())
            {
                // All handlers are attached before Load, so notifications raised by Load itself
                // are printed too.
                player.MasterVolumeChanged += (s, e) => Console.WriteLine("  MasterVolumeChanged {0}", e.Volume);
                // The channel number and mute flag are read by casting the event arguments to
                // ChannelVolumeEventArgs.
                player.ChannelVolumeChanged += (s, e) => Console.WriteLine("  ChannelVolumeChanged channel {0} {1}{2}",
                    ((ChannelVolumeEventArgs)e).Channel, e.Volume, ((ChannelVolumeEventArgs)e).Muted ? " muted" : "");
                player.PlayTimeChanged += (s, e) => Console.WriteLine("  PlayTimeChanged {0:u}", e.DateTime);
                player.PlayStateChanged += (s, e) => Console.WriteLine("  PlayStateChanged {0}", e.State);
                player.PlaySpeedChanged += (s, e) => Console.WriteLine("  PlaySpeedChanged {0}", e.Speed);
                player.PlaybackError += (s, e) => Console.WriteLine("  PlaybackError {0}", e.GetException().Message);
                player.AudioLevelsChanged += (s, e) => Console.WriteLine("  AudioLevelsChanged {0}", string.Join(" ", e.Levels));
                player.PropertyChanged += (s, e) => Console.WriteLine("  PropertyChanged {0}", e.PropertyName);

                Step("Load", () => player.Load(files));
                Console.WriteLine("Content: {0}, status {1}, {2} channels", player.Content, player.Status, player.Channels.Length);
                Step("Play", player.Play);
                // The position asked for is one minute after the search's start time. The call's
                // return value is printed.
                Step("SetPlayTime", () => Console.WriteLine("  position set: {0:u}", player.SetPlayTime(from.AddMinutes(1))));
                Step("Rewind", player.Rewind);
                Step("Stop", player.Stop);
                Step("MasterVolume 50", () => player.MasterVolume = 50);
                Step("Channel 0 volume 30", () => player.Channels[0].Volume = 30);
                Step("Channel 1 muted", () => player.Channels[1].Muted = true);
                Step("PlaybackSpeed 2", () => player.PlaybackSpeed = 2.0);
                Step("MonoPlayback", () => player.MonoPlayback = true);
                Console.WriteLine("Status {0}, master volume {1}, speed {2}, mono {3}, video {4}", player.Status, player.MasterVolume, player.PlaybackSpeed, player.MonoPlayback, player.Content.HasVideo);
            }
            return 0;
        }

        /// <summary>
        /// Runs one step and gives the engine's notifications time to arrive.
        /// </summary>
        private static void Step(string what, Action action)
        {
            Console.WriteLine(what);
            try
            {
                // Only a PlayerException is caught here. It is printed, and the remaining steps
                // still run.
                action();
            }
            catch (PlayerException ex)
            {
                Console.WriteLine("  failed: {0}", ex.Message);
            }
            // The 300 ms pause lets notifications raised after a step returns be printed before
            // the next step's name.
            Thread.Sleep(300);
        }
    }
}
