// Stand-in for the game's .NET script host: loads a script assembly, creates each Script in it as
// the game does, and drives it from commands read on standard input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using Keys = System.Windows.Forms.Keys;
using RDR2.Math;
using RDR2.Native;
using RDR2.UI;

namespace RDR2
{
    public static class Host
    {
        /// <summary>Milliseconds of game time that one frame takes.</summary>
        public const int FrameTime = 33;
        public static readonly List<Script> Scripts = new List<Script>();

        static void Main(string[] args)
        {
            Start(Assembly.LoadFrom(args[0]));
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                if (line.Trim() == "") continue;
                try
                {
                    Console.Write(Run(line.Trim()));
                }
                catch (Exception e)
                {
                    Console.WriteLine("error: " + e);
                }
            }
        }

        /// <summary>A new world with the player in it, and one instance of each Script subclass.</summary>
        public static void Start(Assembly assembly)
        {
            World.Reset();
            Screen.Drawn.Clear();
            Screen.Subtitles.Clear();
            Game.Fades.Clear();
            Scripts.Clear();
            foreach (Type type in assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Script)) && !t.IsAbstract))
            {
                Scripts.Add((Script)Activator.CreateInstance(type));
            }
        }

        /// <summary>Carries out one command and returns what the last frame drew and what was asked since.</summary>
        public static string Run(string command)
        {
            string[] words = command.Split(' ');
            var output = new StringBuilder();
            if (words[0] == "tick")
            {
                for (int i = 0; i < int.Parse(words[1]); i++)
                {
                    Screen.Drawn.Clear();
                    // Every frame here adds exactly 33 ms of game time and clears the drawn list
                    // before the scripts tick. The real game's frames vary in length.
                    Game.GameTime += FrameTime;
                    foreach (Script script in Scripts) script.RaiseTick();
                }
            }
            else if (words[0] == "key")
            {
                Keys key = (Keys)Enum.Parse(typeof(Keys), words[1], true);
                foreach (Script script in Scripts) script.RaiseKeyDown(key);
            }
            else if (words[0] == "press") Game.Held.Add(eInputType.SelectWeapon);
            else if (words[0] == "release") Game.Held.Remove(eInputType.SelectWeapon);
            else if (words[0] == "at") Game.Player.Character.Position = new Vector3(float.Parse(words[1], CultureInfo.InvariantCulture), float.Parse(words[2], CultureInfo.InvariantCulture), float.Parse(words[3], CultureInfo.InvariantCulture));
            else if (words[0] == "world") describeWorld(output);
            else throw new ArgumentException("unknown command: " + command);
            foreach (string drawn in Screen.Drawn) output.AppendLine("drawn: " + drawn);
            foreach (string fade in Game.Fades) output.AppendLine("fade: " + fade);
            foreach (string subtitle in Screen.Subtitles) output.AppendLine("subtitle: " + subtitle);
            Screen.Subtitles.Clear();
            Game.Fades.Clear();
            return output.ToString();
        }

        static string name(uint hash)
        {
            return MISC.Names.TryGetValue(hash, out string n) ? n : "none";
        }

        static void describeWorld(StringBuilder output)
        {
            foreach (Ped ped in World.Peds)
            {
                string weapons = string.Join(", ", ped.Weapons.Ammo.Select(w => w.Key + " x" + w.Value + (w.Key == ped.Weapons.Current ? " (held)" : "")));
                output.AppendLine($"ped #{ped.Handle} {ped.Model} group {name(ped.RelationshipGroup)} at {ped.Position} task {ped.Task.Current} weapons [{weapons}]");
            }
            foreach (Prop prop in World.Props)
            {
                output.AppendLine($"prop #{prop.Handle} {prop.Model} at {prop.Position} rotation {prop.Rotation}" + (prop.AttachedTo == null ? "" : $" attached to #{prop.AttachedTo.Handle} at {prop.AttachOffset}"));
            }
            foreach (Vehicle vehicle in World.Vehicles) output.AppendLine($"vehicle #{vehicle.Handle} {vehicle.Model} at {vehicle.Position} rotation {vehicle.Rotation}");
            foreach (Blip blip in World.Blips) output.AppendLine($"blip \"{blip.Label}\" {blip.Sprite} at {blip.Position}");
            foreach (var r in World.Relationships) output.AppendLine($"relationship {name(r.Key.Item1)} -> {name(r.Key.Item2)}: {r.Value}");
        }
    }
}
