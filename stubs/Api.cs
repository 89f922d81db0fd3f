// Stand-in for the game's script API (namespaces RDR2, RDR2.Math, RDR2.Native, RDR2.UI): only the
// members the mod calls, over one in-memory world. The game itself is not here.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using RDR2.Math;
using RDR2.Native;

namespace RDR2.Math
{
    public struct Vector3
    {
        public float X, Y, Z;

        public Vector3(float x, float y, float z)
        {
            X = x;
            Y = y;
            Z = z;
        }

        public float DistanceTo(Vector3 other)
        {
            float dx = X - other.X, dy = Y - other.Y, dz = Z - other.Z;
            return (float)System.Math.Sqrt(dx * dx + dy * dy + dz * dz);
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##}, {2:0.##})", X, Y, Z);
        }
    }
}

namespace RDR2
{
    public enum eBlipSprite { Ammo, Food, Enemy, Ally }
    public enum ePedScriptConfigFlags { AggressiveGuardLineOfSightFromAnyPoint, MarkAsNeverNetworked }
    public enum eRelationshipType { Like, Neutral, Hate }
    public enum eInputType { SelectWeapon }
    public enum VehicleHash { Rowboat }

    /// <summary>A script the host creates and ticks; Wait advances the game clock.</summary>
    public abstract class Script
    {
        public event EventHandler Tick;
        public event KeyEventHandler KeyDown;

        /// <summary>
        /// This stub only adds the milliseconds to the game clock and returns at once, so no frames
        /// run and no other script ticks. In the real host, Wait suspends the script while the game
        /// keeps running.
        /// </summary>
        public void Wait(int ms)
        {
            Game.GameTime += ms;
        }

        internal void RaiseTick()
        {
            Tick?.Invoke(this, EventArgs.Empty);
        }

        internal void RaiseKeyDown(Keys key)
        {
            KeyDown?.Invoke(this, new KeyEventArgs(key));
        }
    }

    public class Model
    {
        public readonly string Name;

        public Model(string name)
        {
            Name = name;
        }

        public bool IsValid => !string.IsNullOrEmpty(Name);
        /// <summary>
        /// Any non-empty name counts as present in this stub, and Request reports success at once.
        /// The real calls check the game's files and wait for the model to stream in, which can
        /// fail or time out.
        /// </summary>
        public bool IsInCdImage => IsValid;

        public bool Request(int timeout)
        {
            return IsValid;
        }
    }

    public class Entity
    {
        static int lastHandle;
        public readonly int Handle = ++lastHandle;
        public string Model;
        public Vector3 Rotation;
        public Entity AttachedTo;
        public Vector3 AttachOffset;
        Vector3 position;

        /// <summary>An attached entity sits at its offset turned by the heading of what holds it.</summary>
        public Vector3 Position
        {
            get
            {
                if (AttachedTo == null) return position;
                Vector3 root = AttachedTo.Position;
                double a = AttachedTo.Rotation.Z * System.Math.PI / 180;
                float c = (float)System.Math.Cos(a), s = (float)System.Math.Sin(a);
                return new Vector3(root.X + AttachOffset.X * c - AttachOffset.Y * s, root.Y + AttachOffset.X * s + AttachOffset.Y * c, root.Z + AttachOffset.Z);
            }
            set { position = value; }
        }

        public void AttachTo(Entity entity, Vector3 offset, Vector3 rotation)
        {
            AttachedTo = entity;
            AttachOffset = offset;
            Rotation = new Vector3(rotation.X, rotation.Y, entity.Rotation.Z + rotation.Z);
        }
    }

    public class Ped : Entity
    {
        public float Speed;
        public int LodDistance;
        public uint RelationshipGroup;
        public readonly HashSet<ePedScriptConfigFlags> ConfigFlags = new HashSet<ePedScriptConfigFlags>();
        public readonly PedTasks Task = new PedTasks();
        public readonly WeaponCollection Weapons = new WeaponCollection();

        public void SetConfigFlag(ePedScriptConfigFlags flag, bool value)
        {
            if (value) ConfigFlags.Add(flag); else ConfigFlags.Remove(flag);
        }
    }

    public class Prop : Entity { }

    public class Vehicle : Entity { }

    public class PedTasks
    {
        public string Current = "none";

        public void FightAgainstHatedTargets(float radius)
        {
            Current = "fight hated targets within " + radius.ToString(CultureInfo.InvariantCulture);
        }

        public void WanderAround(Vector3 position, float radius)
        {
            Current = "wander " + radius.ToString(CultureInfo.InvariantCulture) + " around " + position;
        }

        public void ClearTasks(bool immediately)
        {
            Current = "none";
        }
    }

    public class WeaponCollection
    {
        public readonly Dictionary<uint, int> Ammo = new Dictionary<uint, int>();
        public uint Current;

        public void Give(uint hash, int ammo)
        {
            Ammo.TryGetValue(hash, out int had);
            Ammo[hash] = had + ammo;
        }

        /// <summary>Only a weapon the ped has can be held.</summary>
        public void Select(uint hash)
        {
            if (Ammo.ContainsKey(hash)) Current = hash;
        }
    }

    public class Blip
    {
        public Vector3 Position;
        public string Label;
        public eBlipSprite Sprite;
    }

    public class Player
    {
        public Ped Character;
    }

    public static class Game
    {
        public static int GameTime;
        public static Player Player;
        public static readonly HashSet<eInputType> Held = new HashSet<eInputType>();
        public static readonly List<string> Fades = new List<string>();

        public static bool IsControlPressed(eInputType control)
        {
            return Held.Contains(control);
        }

        public static void FadeScreenIn(int time)
        {
            Fades.Add("in " + time);
        }

        public static void FadeScreenOut(int time)
        {
            Fades.Add("out " + time);
        }
    }

    public static class World
    {
        public static readonly List<Ped> Peds = new List<Ped>();
        public static readonly List<Prop> Props = new List<Prop>();
        public static readonly List<Vehicle> Vehicles = new List<Vehicle>();
        public static readonly List<Blip> Blips = new List<Blip>();
        public static readonly List<string> RelationshipGroups = new List<string>();
        public static readonly Dictionary<Tuple<uint, uint>, eRelationshipType> Relationships = new Dictionary<Tuple<uint, uint>, eRelationshipType>();

        /// <summary>Empties the world and puts the player, in group "PLAYER", at the origin.</summary>
        internal static void Reset()
        {
            Peds.Clear();
            Props.Clear();
            Vehicles.Clear();
            Blips.Clear();
            RelationshipGroups.Clear();
            Relationships.Clear();
            Game.GameTime = 0;
            Game.Held.Clear();
            Game.Player = new Player { Character = CreatePed(new Model("player"), new Vector3(0f, 0f, 0f), 0f) };
            Game.Player.Character.RelationshipGroup = AddRelationshipGroup("PLAYER");
        }

        public static bool Exists(Entity entity)
        {
            return Peds.Contains(entity as Ped) || Props.Contains(entity as Prop) || Vehicles.Contains(entity as Vehicle);
        }

        public static Ped CreatePed(Model model, Vector3 position, float heading)
        {
            var ped = new Ped { Model = model.Name, Position = position, Rotation = new Vector3(0f, 0f, heading) };
            Peds.Add(ped);
            return ped;
        }

        /// <summary>
        /// Both dynamic and placeOnGround are ignored here: the prop keeps the exact given position
        /// and rotation, with no physics and no drop to the ground.
        /// </summary>
        public static Prop CreateProp(Model model, Vector3 position, Vector3 rotation, bool dynamic, bool placeOnGround)
        {
            var prop = new Prop { Model = model.Name, Position = position, Rotation = rotation };
            Props.Add(prop);
            return prop;
        }

        public static Vehicle CreateVehicle(VehicleHash model, Vector3 position, float heading)
        {
            var vehicle = new Vehicle { Model = model.ToString(), Position = position, Rotation = new Vector3(0f, 0f, heading) };
            Vehicles.Add(vehicle);
            return vehicle;
        }

        public static Blip CreateBlip(Vector3 position)
        {
            var blip = new Blip { Position = position };
            Blips.Add(blip);
            return blip;
        }

        public static uint AddRelationshipGroup(string name)
        {
            RelationshipGroups.Add(name);
            return MISC.GET_HASH_KEY(name);
        }

        public static void SetRelationshipBetweenGroups(eRelationshipType relationship, uint group1, uint group2)
        {
            Relationships[Tuple.Create(group1, group2)] = relationship;
        }
    }
}

namespace RDR2.Native
{
    public static class GRAPHICS { }
    public static class STREAMING { }
    public static class PLAYER { }

    public static class PED
    {
        // Walking styles belong to the game's animation, which is not here.
        public static void _SET_PED_DESIRED_LOCO_FOR_MODEL(Ped ped, string locomotion) { }
        public static void _SET_PED_DESIRED_LOCO_MOTION_TYPE(Ped ped, string motionType) { }
    }

    public static class ENTITY
    {
        public static bool DOES_ENTITY_EXIST(Entity entity)
        {
            return World.Exists(entity);
        }
    }

    public static class MISC
    {
        static readonly Random random = new Random();
        internal static readonly Dictionary<uint, string> Names = new Dictionary<uint, string>();

        /// <summary>Draws from min up to but not including max.</summary>
        public static int GET_RANDOM_INT_IN_RANGE(int min, int max)
        {
            return random.Next(min, max);
        }

        /// <summary>Jenkins one-at-a-time hash of the lower-cased name; the name is kept for listings.</summary>
        public static uint GET_HASH_KEY(string name)
        {
            uint h = 0;
            foreach (char c in name.ToLowerInvariant())
            {
                h += c;
                h += h << 10;
                h ^= h >> 6;
            }
            h += h << 3;
            h ^= h >> 11;
            h += h << 15;
            Names[h] = name;
            return h;
        }
    }
}

namespace RDR2.UI
{
    public enum Alignment { Left }

    public static class Screen
    {
        public static readonly List<string> Drawn = new List<string>();
        public static readonly List<string> Subtitles = new List<string>();

        public static void PrintSubtitle(string text)
        {
            Subtitles.Add(text);
        }
    }

    public class TextElement
    {
        public string Caption;
        public PointF Position;
        public bool Enabled = true;

        public TextElement(string caption, PointF position, float scale) : this(caption, position, scale, Color.White, Alignment.Left, false, false) { }

        /// <summary>
        /// The stub keeps only the caption and position. Scale, color, alignment, shadow and
        /// outline are accepted but change nothing, unlike the real element, which draws with them.
        /// </summary>
        public TextElement(string caption, PointF position, float scale, Color color, Alignment alignment, bool shadow, bool outline)
        {
            Caption = caption;
            Position = position;
        }

        public void Draw()
        {
            if (Enabled) Screen.Drawn.Add(string.Format(CultureInfo.InvariantCulture, "text \"{0}\" at ({1}, {2})", Caption, Position.X, Position.Y));
        }
    }

    public class Sprite
    {
        readonly string texture;
        readonly SizeF size;
        readonly PointF position;
        readonly Color color;

        public Sprite(string textureDict, string textureName, SizeF size, PointF position, Color color)
        {
            texture = textureDict + "/" + textureName;
            this.size = size;
            this.position = position;
            this.color = color;
        }

        public void Draw()
        {
            Screen.Drawn.Add(string.Format(CultureInfo.InvariantCulture, "sprite {0} at ({1}, {2}) size {3}x{4} argb {5}", texture, position.X, position.Y, size.Width, size.Height, color.ToArgb().ToString("x8")));
        }
    }
}
