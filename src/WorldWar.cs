/*
 * Runs a script that puts a companion ped beside the player and, through an on-screen menu opened
 * near that ped, spawns staged fights: armed peds, props, crates and map blips at fixed or
 * randomly picked spots. The tick handler does one-time setup on its first pass, then draws the
 * prompt or the menu each frame. The key handler only records input: F1 sets orderpressed and E
 * opens the menu, and tick acts on both. menustate moves between -1 (idle before any order), 12131
 * (menu open) and 345564 (after an order). Two settings are kept in WorldWar.ini beside the
 * assembly and rewritten when toggled from the menu.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using RDR2;
using RDR2.Native;
using RDR2.UI;
using RDR2.Math;
using System.Drawing;
using static RDR2.UI.Screen;
using static RDR2.Native.GRAPHICS;
using static RDR2.Native.PED;
using static RDR2.Native.STREAMING;
using static RDR2.Native.PLAYER;
using static RDR2.Native.ENTITY;
using static RDR2.Native.MISC;

namespace WorldWar
{
    public partial class WorldWar : Script
    {
        /// <summary>
        /// badstage is true while badped has been created but not yet configured, and it is shared
        /// by both enemy spawners. m8t becomes true once first-tick setup has finished, and F1 is
        /// ignored until then.
        /// </summary>
        bool badstage, doubletapped, debugdisablesubs, fadeoutsenabled, m8t, created;
        // The garrison spawners clear it so their guards start idle; every other ped fights.
        bool setattack = true;
        /// <summary>
        /// rand1 holds a roll from the enemy spawners, and values below 4 get a weapon with ammo.
        /// selectedrow runs 0 to 8. menustate is 0 until the first tick sets it to -1.
        /// </summary>
        int rand1, listlength, lastblipindex, orderpressed, menustate, selectedrow, waitresetdoubletap, possetint;
        /// <summary>
        /// badped is the enemy carried across the two spawn steps. odrisped is the companion that
        /// every prompt and menu distance check measures from. newped is the last ped made by
        /// spawnped.
        /// </summary>
        Ped badped, odrisped, temped, newped;
        /// <summary>
        /// Filled by spawnbbguards in spawn order; these are the same peds it adds to subenemlist.
        /// </summary>
        Ped cenem1, cenem2, cenem3, cenem4, cenem5, cenem6, cenem7, cenem8, cenem9, cenem10, cenem11, cenem12, cenem13, cenem14, cenem15, cenem16, cenem17, cenem18, cenem19, cenem20, cenem21;
        Ped senem1, senem2, senem3, senem4, senem5, senem6, senem7, senem8, senem9, senem10, senem11, senem12, senem13, senem14, senem15, senem16, senem18, senem19, senem20, senem21, senem22, senem23, senem24;
        Ped menem1, menem2, menem3, menem4, menem5, menem6, menem7, menem8, menem9, menem10, menem11, menem12, menem13, menem14, menem15, menem16, menem18, menem19, menem20, menem21, menem22, menem23, menem24, menem25, menem26, menem27;
        /// <summary>
        /// pedlist receives every enemy that one of the two enemy spawners has finished
        /// configuring; subenemlist receives the garrison guards from spawnbbguards.
        /// </summary>
        List<Ped> pedlist = new List<Ped>(), subenemlist = new List<Ped>(), secenemlist = new List<Ped>(), mainenemlist = new List<Ped>();
        /// <summary>
        /// Holds only blips spawned with addtolist true.
        /// </summary>
        List<Blip> bliplist = new List<Blip>();
        /// <summary>
        /// Receives every prop made through spawnproptolist, including attached fences and the food
        /// and ammo crates.
        /// </summary>
        List<Prop> proplist = new List<Prop>();
        Blip newblip;
        /// <summary>
        /// rootprop is the fence that the other fences attach to; temprop is always the last prop
        /// created.
        /// </summary>
        Prop rootprop, temprop;
        Vehicle tempveh;
        /// <summary>
        /// spawn1 is the enemy point and spawn2 the ally point, each picked at random by
        /// setrandzone and setrandzoneally.
        /// </summary>
        Vector3 spawn1, spawn2;
        PointF prompttextpos, promptboxpos;
        /// <summary>
        /// Text1 to Text3 are rebuilt by draws on every frame; Text4 to Text9 are built once on the
        /// first tick.
        /// </summary>
        TextElement Text1, Text2, Text3, Text4, Text5, Text6, Text7, Text8, Text9;
        /// <summary>
        /// boxsprite is the 290 by 290 menu background; boxspritesel is made anew on each drawsel
        /// call.
        /// </summary>
        Sprite boxsprite, boxspritesel;
        // Line 1: whether fades are on; line 2: whether subtitles are off.
        string settingsfile = Path.Combine(Path.GetDirectoryName(typeof(WorldWar).Assembly.Location), "WorldWar.ini");

        /// <summary>
        /// Only wires the handlers; all setup waits for the first tick.
        /// </summary>
        public WorldWar()
        {
            KeyDown += onKeyDown;
            Tick += tick;
        }

        /// <summary>
        /// The first tick reads the settings, creates the companion beside the player and sets up
        /// the menu; every tick then draws the prompt or the menu and carries out the order on F1.
        /// </summary>
        void tick(object sender, EventArgs e)
        {
            // Runs on every tick, ahead of the one-time setup and ahead of anything that reads
            // menustate.
            createrelations();
            // Setup repeats until m8t is set at its end. Before that, menustate is still 0, which
            // onKeyDown ignores, so the E key never reads odrisped before it exists.
            if (m8t == false)
            {
                // Expects at least two lines, each reading true or false in any letter case. A
                // missing file, a shorter file or other text throws here, before m8t is set.
                // lineChanger later writes the values back as True or False.
                string[] settings = File.ReadAllLines(settingsfile);
                fadeoutsenabled = bool.Parse(settings[0]);
                debugdisablesubs = bool.Parse(settings[1]);
                World.AddRelationshipGroup("m8tbad");
                Vector3 playerpos = Game.Player.Character.Position;
                // The companion stands 2 units along +X from the player, with heading 0.
                odrisped = World.CreatePed(new Model("mp_male"), new Vector3(playerpos.X + 2f, playerpos.Y, playerpos.Z), 0f);
                // Hashes the same name registered with AddRelationshipGroup just above.
                odrisped.RelationshipGroup = GET_HASH_KEY("m8tbad");
                prompttextpos = new PointF(110f, 185f);
                promptboxpos = new PointF(95f, 170f);
                boxsprite = new Sprite("generic_textures", "inkroller_1a", new SizeF(290f, 290f), new PointF(95f, 160f), Color.FromArgb(235, Color.Black));
                // Rows 4 to 9 are built once, 30 units apart from y 260; rows 1 to 3 (y 170, 200
                // and 230) come from draws. Menu row n, counted from 0, sits at y 170 + 30n, the
                // same formula drawsel uses. Example: selectedrow 3 highlights y 260, this zone
                // battle on map 0, which runorder(3) starts.
                Text4 = SetString(new PointF(135, 260), "Zone battle, map 0", 0.35f, Color.White);
                Text5 = SetString(new PointF(135, 290), "Zone battle, map 1", 0.35f, Color.White);
                Text6 = SetString(new PointF(135, 320), "Arm the companion", 0.35f, Color.White);
                Text7 = SetString(new PointF(135, 350), "Fades on/off", 0.35f, Color.White);
                Text8 = SetString(new PointF(135, 380), "Subtitles on/off", 0.35f, Color.White);
                Text9 = SetString(new PointF(135, 410), "Close", 0.35f, Color.White);
                m8t = true;
                // Both -1 and 345564 count as idle: they show the prompt and accept E.
                menustate = -1;
            }

            // Captured before doubletap() runs, so the row moves only on the tick where
            // doubletapped turns from false to true, not on every tick while it stays true.
            bool wasdoubletapped = doubletapped;
            doubletap();
            if (menustate == 12131 && doubletapped == true && wasdoubletapped == false)
            {
                selectedrow = selectedrow + 1;
                // Nine rows, 0 to 8; a step from row 8 wraps to row 0.
                if (selectedrow == 9)
                {
                    selectedrow = 0;
                }
            }
            // onKeyDown only records F1. It is consumed here on the next tick whether or not the
            // menu is open, so a press with the menu closed is dropped.
            if (orderpressed == 1)
            {
                orderpressed = 0;
                if (menustate == 12131)
                {
                    // The state changes before runorder, so the menu is closed while the order
                    // runs and row 8 ("Close") needs no code of its own.
                    menustate = 345564;
                    runorder(selectedrow);
                }
            }
            if (menustate == 12131)
            {
                // The box and all nine rows are drawn first, then the red selection strip over the
                // chosen row.
                draws("Guarma: fight the garrisons", "Guarma: join the garrisons", "Swamp raid", 9);
                drawsel(170 + 30 * selectedrow);
            }
            // The prompt shows in both idle states while the player is under 5.9 units from the
            // companion, the same distance onKeyDown requires.
            if ((menustate == -1 || menustate == 345564) && Game.Player.Character.Position.DistanceTo(odrisped.Position) < 5.9f)
            {
                DrawPromptMessage("Press E to give orders");
            }
        }

        /// <summary>
        /// Carries out a row of the orders menu, 0 being the first. The war orders spawn behind a
        /// fade and end with a subtitle; row 8 only closes the menu.
        /// </summary>
        void runorder(int row)
        {
            // Rows 0 to 4 each overwrite this before it is shown.
            string began = "";
            // Rows 0 to 4 spawn a fight. The screen fades out before the spawns and back in after
            // them, both only when fades are enabled.
            if (row < 5)
            {
                fade(false, 500);
            }
            if (row == 0)
            {
                spawnguarmabeach();
                spawnbbguards();
                spawnmainsecguards();
                spawnmainguarmaguards();
                began = "The Guarma garrisons stand against you";
            }
            if (row == 1)
            {
                spawnguarmabeach();
                spawnbbguardsgood();
                spawnmainsecguardsgood();
                spawnmainguarmaguardsgood();
                began = "You have joined the Guarma garrisons";
            }
            if (row == 2)
            {
                // The rowboat is placed where swampboatspawn puts its four crew, around 2308,
                // -330.
                spawnveh(new Vector3(2308f, -330f, 41.5f), new Vector3(0f, 0f, 44f), VehicleHash.Rowboat);
                swampboatspawn();
                spawnmainswamp();
                spawnsideswampriver();
                began = "The swamp raid has begun";
            }
            if (row == 3 || row == 4)
            {
                // Row 3 selects map 0 and row 4 selects map 1. The enemy and ally points are
                // rolled separately from the same candidates, so they can be the same point: a 1
                // in 3 chance on map 0 and 1 in 2 on map 1.
                setrandzone(row - 3);
                setrandzoneally(row - 3);
                spawnblip(spawn1, eBlipSprite.Enemy, "Enemies", true);
                spawnblip(spawn2, eBlipSprite.Ally, "Allies", true);
                // Set to true here so the three allies get the fight task straight away.
                setattack = true;
                for (int i = 0; i < 3; i++)
                {
                    // Allies go into the gooder group and share one point, each with heading 0.
                    spawnped("mp_tattoo_male", spawn2, 0f, false);
                }
                // Two calls make one enemy, so twenty make ten.
                for (int i = 0; i < 20; i++)
                {
                    spawnenemy(spawn1, 0f);
                }
                began = "The zone battle has begun";
            }
            if (row < 5)
            {
                fade(true, 500);
                // Shown only while subtitles are on; see subtitle.
                subtitle(began);
            }
            if (row == 5)
            {
                // Gives the companion the same weapon hash the enemy spawners use, with 900
                // rounds.
                givegun(1999408598u, 900);
            }
            if (row == 6)
            {
                fadeoutsenabled = !fadeoutsenabled;
                lineChanger(fadeoutsenabled.ToString(), settingsfile, 1);
            }
            if (row == 7)
            {
                debugdisablesubs = !debugdisablesubs;
                lineChanger(debugdisablesubs.ToString(), settingsfile, 2);
            }
        }

        /// <summary>
        /// Leaves the ped in newped, in "badder" when bad and "gooder" otherwise; it fights hated
        /// targets while setattack is true and stands idle at its post while it is false.
        /// </summary>
        void spawnped(string model, Vector3 pos, float heading, bool bad)
        {
            var pedmodel = new Model(model);
            pedmodel.Request(10000);
            newped = World.CreatePed(pedmodel, pos, heading);
            // The two tests cover both values, so every ped ends up in exactly one of the two
            // groups.
            if (bad == true)
            {
                newped.RelationshipGroup = GET_HASH_KEY("badder");
            }
            if (bad == false)
            {
                newped.RelationshipGroup = GET_HASH_KEY("gooder");
            }
            // With setattack false no task is given here; spawnbbguards relies on this and gives
            // wander tasks to some guards itself.
            if (setattack == true)
            {
                newped.Task.FightAgainstHatedTargets(99999f);
            }
        }

        /// <summary>
        /// Leaves the prop in temprop as well as in list.
        /// </summary>
        void spawnproptolist(string model, Vector3 pos, Vector3 rot, bool dynamic, bool placeonground, List<Prop> list)
        {
            var propmodel = new Model(model);
            propmodel.Request(10000);
            // dynamic and placeonground are passed straight through. Most callers pass true for
            // both; spawnattachedprop passes false for ground placement because it attaches the
            // prop right afterwards.
            temprop = World.CreateProp(propmodel, pos, rot, dynamic, placeonground);
            // Every caller in this class passes proplist.
            list.Add(temprop);
        }

        void spawnattachedprop(string model, Vector3 offset, Vector3 rot, Prop root)
        {
            // The prop is created at the root's position and then attached, so the offset and
            // rotation are taken relative to root. Example: with root turned 16 degrees, an offset
            // of (5, 0, 0) puts the next fence 5 units along root's own X axis.
            spawnproptolist(model, root.Position, rot, true, false, proplist);
            temprop.AttachTo(root, offset, rot);
        }

        void spawnfoodbox(string model, Vector3 pos, Vector3 rot, bool addtolist)
        {
            spawnproptolist(model, pos, rot, true, true, proplist);
            // The blip goes at the requested position, not at wherever ground placement leaves the
            // crate. With addtolist false the blip stays out of bliplist, but newblip still refers
            // to it.
            spawnblip(pos, eBlipSprite.Food, "Food", addtolist);
        }

        void spawnammobox(Vector3 pos, Vector3 rot, bool addtolist)
        {
            spawnproptolist("p_ammobox01x", pos, rot, true, true, proplist);
            spawnblip(pos, eBlipSprite.Ammo, "Ammo", addtolist);
        }

        /// <summary>
        /// Spawns one enemy a call, in the two steps kept in badstage: the first creates the ped,
        /// the second configures it and adds it to pedlist. It returns the configured ped, or null
        /// when the model could not be had.
        /// </summary>
        Ped returnspawnenemy(Vector3 pos, float heading)
        {
            // Stays null when the model cannot be used. In that case either the second step is
            // skipped, or badped no longer exists.
            Ped retped = null;

            // First step: creates the ped and arms the second step, also when the ped still waiting
            // for it no longer exists. If the model fails to load or is not in the game files,
            // badstage is left as it was.
            if (badstage == false || DOES_ENTITY_EXIST(badped) == false)
            {
                var pedmodel = new Model("mp_male");
                pedmodel.Request(10000);
                if (pedmodel.IsValid && pedmodel.IsInCdImage)
                {
                    badped = World.CreatePed(pedmodel, pos, heading);
                    // Rolled here and read in the second step, so the loadout decision is fixed at
                    // creation time.
                    rand1 = GET_RANDOM_INT_IN_RANGE(0, 10);
                    badstage = true;
                }
            }
            // If spawnenemy left a living ped waiting, the first step was skipped and this step
            // configures that earlier ped instead. That ped is returned where it already stands,
            // and pos and heading go unused.
            if (badstage == true)
            {
                // Second step, in the same call.
                if (DOES_ENTITY_EXIST(badped))
                {
                    retped = badped;
                    badped.Speed = 0.6f;
                    badped.RelationshipGroup = GET_HASH_KEY("badder");
                    badped.SetConfigFlag(ePedScriptConfigFlags.AggressiveGuardLineOfSightFromAnyPoint, true);
                    badped.Task.FightAgainstHatedTargets(99999f);
                    badped.Weapons.Select(1999408598u);
                    _SET_PED_DESIRED_LOCO_FOR_MODEL(badped, "casual");
                    _SET_PED_DESIRED_LOCO_MOTION_TYPE(badped, "default_brave");
                    badped.LodDistance = 500;
                    // rand1 runs from 0 to 9, so the values 0 to 3 give 4 in 10 enemies the weapon
                    // with 900 rounds.
                    if (rand1 < 4)
                    {
                        badped.Weapons.Give(1999408598u, 900);
                    }

                    badped.SetConfigFlag(ePedScriptConfigFlags.MarkAsNeverNetworked, true);
                    // listlength goes up together with each pedlist.Add in both spawners.
                    listlength = listlength + 1;
                    pedlist.Add(badped);

                    // Resetting here lets the next call start a new ped.
                    badstage = false;
                }
            }
            return retped;
        }

        /// <summary>
        /// Two-call spawner sharing badstage, badped and rand1 with returnspawnenemy: the first call
        /// creates the ped, or a new one when the waiting ped no longer exists, and the second
        /// configures it.
        /// </summary>
        void spawnenemy(Vector3 pos, float heading)
        {

            // On a first call this only creates the ped; configuration waits for the else branch
            // on the next call. If the model fails, badstage stays false and the next call tries
            // to create again, so a pair of calls can end with no ped configured.
            if (badstage == false || DOES_ENTITY_EXIST(badped) == false)
            {
                var pedmodel = new Model("mp_male");
                pedmodel.Request(10000);
                if (pedmodel.IsValid && pedmodel.IsInCdImage)
                {
                    badped = World.CreatePed(pedmodel, pos, heading);
                    // Rolled now and read on the following call.
                    rand1 = GET_RANDOM_INT_IN_RANGE(0, 10);
                    badstage = true;
                }
            }
            else
            {
                if (DOES_ENTITY_EXIST(badped))
                {
                    badped.Speed = 0.6f;
                    badped.RelationshipGroup = GET_HASH_KEY("badder");
                    badped.SetConfigFlag(ePedScriptConfigFlags.AggressiveGuardLineOfSightFromAnyPoint, true);
                    badped.Task.FightAgainstHatedTargets(99999f);
                    badped.Weapons.Select(1999408598u);
                    _SET_PED_DESIRED_LOCO_FOR_MODEL(badped, "casual");
                    _SET_PED_DESIRED_LOCO_MOTION_TYPE(badped, "default_brave");
                    badped.LodDistance = 500;
                    if (rand1 < 4)
                    {
                        badped.Weapons.Give(1999408598u, 900);
                    }

                    badped.SetConfigFlag(ePedScriptConfigFlags.MarkAsNeverNetworked, true);
                    listlength = listlength + 1;
                    pedlist.Add(badped);

                    // Cleared only after configuring, so the next call starts a new ped.
                    badstage = false;
                }
            }
        }

        /// <summary>
        /// newblip is overwritten on every call, so it always refers to the most recent blip,
        /// whether or not that blip was listed.
        /// </summary>
        void spawnblip(Vector3 c, eBlipSprite blipt, string name, bool addtolist)
        {
            newblip = World.CreateBlip(c);
            newblip.Label = name;
            newblip.Sprite = blipt;
            if (addtolist == true)
            {
                bliplist.Add(newblip);
                // Right after Add, IndexOf gives the new blip's position, normally Count - 1.
                lastblipindex = bliplist.IndexOf(newblip);
            }
        }

        void onKeyDown(object sender, KeyEventArgs e)
        {
            // Until setup has run, F1 presses are ignored.
            if (m8t == true)
            {
                if (e.KeyCode == Keys.F1)
                {
                    orderpressed = 1;
                }
            }

            if (e.KeyCode == Keys.E)
            {
                // The E key only opens the interaction from the two idle states -1 and 345564. In
                // both cases the player must stand within 5.9 units of odrisped, and selectedrow is
                // reset before moving to 12131.
                if (menustate == -1)
                {
                    if (Game.Player.Character.Position.DistanceTo(odrisped.Position) < 5.9f)
                    {
                        selectedrow = 0;
                        menustate = 12131;
                    }
                }
                // Checked after the -1 branch, which moves to 12131, so one press never passes
                // both tests.
                if (menustate == 345564)
                {
                    if (Game.Player.Character.Position.DistanceTo(odrisped.Position) < 5.9f)
                    {
                        selectedrow = 0;
                        menustate = 12131;
                    }
                }
            }
        }
        void setrandzone(int map)
        {
            // Maps other than 0 and 1 leave spawn1 unchanged; runorder passes only 0 or 1.
            if (map == 0)
            {
                // Each value the branches test picks one fixed point; any other value leaves
                // spawn1 as it was.
                int rand = GET_RANDOM_INT_IN_RANGE(0, 3);
                if (rand == 0)
                {
                    spawn1 = new Vector3(1506.178f, -1880.102f, 52.69316f);
                }
                if (rand == 1)
                {
                    spawn1 = new Vector3(1357.147f, -1691.37f, 67.54311f);
                }
                if (rand == 2)
                {
                    spawn1 = new Vector3(1469.245f, -1660.82f, 66.98997f);
                }
            }
            if (map == 1)
            {
                int rand = GET_RANDOM_INT_IN_RANGE(0, 2);
                if (rand == 0)
                {
                    spawn1 = new Vector3(1795.606f, 2066.65f, 269.6621f);
                }
                if (rand == 1)
                {
                    spawn1 = new Vector3(1862.723f, 1918.903f, 235.91f);
                }
            }
        }

        /// <summary>
        /// Uses the same candidates as setrandzone but with its own roll, and writes spawn2.
        /// </summary>
        void setrandzoneally(int map)
        {
            if (map == 0)
            {
                int rand = GET_RANDOM_INT_IN_RANGE(0, 3);
                if (rand == 0)
                {
                    spawn2 = new Vector3(1506.178f, -1880.102f, 52.69316f);
                }
                if (rand == 1)
                {
                    spawn2 = new Vector3(1357.147f, -1691.37f, 67.54311f);
                }
                if (rand == 2)
                {
                    spawn2 = new Vector3(1469.245f, -1660.82f, 66.98997f);
                }
            }
            if (map == 1)
            {
                int rand = GET_RANDOM_INT_IN_RANGE(0, 2);
                if(rand == 0)
                {
                    spawn2 = new Vector3(1795.606f, 2066.65f, 269.6621f);
                }
                if (rand == 1)
                {
                    spawn2 = new Vector3(1862.723f, 1918.903f, 235.91f);
                }
            }
        }

        /// <summary>
        /// Sets doubletapped when SelectWeapon is down on one check and still down 300 ms later.
        /// </summary>
        void doubletap()
        {
            if (doubletapped == true)
            {
                // Once set, the flag stays true until game time passes the reset point. Example: a
                // press seen at 10000 ms and confirmed at about 10300 ms sets the reset to about
                // 10500 ms. A key still held after that starts the next 300 ms check, so holding
                // steps through the rows about every half second.
                if (Game.GameTime > waitresetdoubletap)
                {
                    doubletapped = false;
                }
            }
            else
            {
                if (Game.IsControlPressed(eInputType.SelectWeapon))
                {
                    // Wait pauses this script, so the rest of this tick, including menu drawing,
                    // runs only after the 300 ms.
                    Wait(300);
                    if (Game.IsControlPressed(eInputType.SelectWeapon))
                    {
                        waitresetdoubletap = Game.GameTime + 200;
                        doubletapped = true;
                    }
                }
            }
        }

        static void lineChanger(string newText, string fileName, int line_to_edit)
        {
            string[] arrLine = File.ReadAllLines(fileName);
            // line_to_edit counts from 1. A file with fewer lines throws here, before anything is
            // written. The whole file is read and then rewritten.
            arrLine[line_to_edit - 1] = newText;
            File.WriteAllLines(fileName, arrLine);
        }

        void subtitle(string text)
        {
            if (debugdisablesubs == false)
            {
                PrintSubtitle(text);
            }
        }

        /// <summary>
        /// The text is drawn before the box sprite, so depending on draw order the box may cover
        /// the text. Both use prompttextpos and promptboxpos, which are set elsewhere.
        /// </summary>
        void DrawPromptMessage (string message)
        {
                // The locals Text1 and boxsprite hide the fields of the same names, so the menu's
                // elements are left untouched; both locals are rebuilt on every call.
                TextElement Text1 = new TextElement(message, prompttextpos, 0.4f);
                Text1.Draw();
                Sprite boxsprite = new Sprite("generic_textures", "inkroller_1a", new SizeF(290f, 75f), promptboxpos, Color.FromArgb(235, Color.Black));
                boxsprite.Draw();
        }

        void givegun(uint hash, int ammo)
        {
            // Makes the companion's group like the player's group; only this one direction is set
            // here.
            World.SetRelationshipBetweenGroups(eRelationshipType.Like, GET_HASH_KEY("m8tbad"), Game.Player.Character.RelationshipGroup);
            odrisped.Weapons.Give(hash, ammo);
            Wait(100);
            odrisped.Weapons.Select(hash);
            possetint = 7000;
        }

        void drawstring()
        {

            // Text1 gets its first value in draws, so this and drawotherstrings need draws to have
            // run once.
            Text1.Draw();
        }
        void drawotherstrings()
        {
            Text2.Draw();
            Text3.Draw();
            Text4.Draw();
            Text5.Draw();
            Text6.Draw();
            Text7.Draw();
            Text8.Draw();
            Text9.Draw();
        }

        TextElement SetString(PointF xy, string text, float size, Color color)
        {
            // Every menu string goes through here with left alignment and Enabled set.
            TextElement Text = new TextElement(text, xy, size, color, Alignment.Left, true, true);
            Text.Enabled = true;
            return Text;
        }
        void draws(string text1, string text2, string text3, int howmanyprompts)
        {
            boxsprite.Draw();
            // Text1 to Text3 get new elements from the arguments on every call, so the top three
            // rows can change from frame to frame.
            Text1 = SetString(new PointF(135, 170), text1, 0.35f, Color.White);
            Text2 = SetString(new PointF(135, 200), text2, 0.35f, Color.White);
            Text3 = SetString(new PointF(135, 230), text3, 0.35f, Color.White);
            // Draws the first howmanyprompts rows in order. With 9, as tick passes, every row
            // shows; a value outside 1 to 9 draws only the box.
            if (howmanyprompts == 1)
            {
                Text1.Draw();
            }
            if (howmanyprompts == 2)
            {
                Text1.Draw();
                Text2.Draw();
            }
            if (howmanyprompts == 3)
            {
                Text1.Draw();
                Text2.Draw();
                Text3.Draw();
            }
            if (howmanyprompts == 4)
            {
                Text1.Draw();
                Text2.Draw();
                Text3.Draw();
                Text4.Draw();
            }
            if (howmanyprompts == 5)
            {
                Text1.Draw();
                Text2.Draw();
                Text3.Draw();
                Text4.Draw();
                Text5.Draw();
            }
            if (howmanyprompts == 6)
            {
                Text1.Draw();
                Text2.Draw();
                Text3.Draw();
                Text4.Draw();
                Text5.Draw();
                Text6.Draw();
            }
            if (howmanyprompts == 7)
            {
                Text1.Draw();
                Text2.Draw();
                Text3.Draw();
                Text4.Draw();
                Text5.Draw();
                Text6.Draw();
                Text7.Draw();
            }
            if (howmanyprompts == 8)
            {
                Text1.Draw();
                Text2.Draw();
                Text3.Draw();
                Text4.Draw();
                Text5.Draw();
                Text6.Draw();
                Text7.Draw();
                Text8.Draw();
            }
            if (howmanyprompts == 9)
            {
                Text1.Draw();
                Text2.Draw();
                Text3.Draw();
                Text4.Draw();
                Text5.Draw();
                Text6.Draw();
                Text7.Draw();
                Text8.Draw();
                Text9.Draw();
            }
        }

        void drawsel(float pos)
        {
            // pos is the top of the strip, which tick passes as 170 + 30 times the row, so row 2
            // gives 230, level with Text3. The strip is red at alpha 235 and drawn after the text.
            boxspritesel = new Sprite("generic_textures", "inkroller_1a", new SizeF(290, 30f), new PointF(95f, pos), Color.FromArgb(235, Color.Red));
            boxspritesel.Draw();
        }

 

        /// <summary>
        /// The boat crew of four: ClearTasks leaves each crewman idle.
        /// </summary>
        void swampboatspawn()
        {

            // returnspawnenemy creates and configures in one call, so each returned crewman
            // already has the fight task, and ClearTasks then removes it.
            temped = returnspawnenemy(new Vector3(2308.622f, -329.0553f, 42.00544f), 44.06137f);
            temped.Task.ClearTasks(true);
            temped = returnspawnenemy(new Vector3(2308.766f, -328.6567f, 44.53475f), 48.32996f);
            temped.Task.ClearTasks(true);
            temped =  returnspawnenemy(new Vector3(2305.743f, -336.0261f, 41.93882f), 176.3441f);
            temped.Task.ClearTasks(true);
            temped =  returnspawnenemy(new Vector3(2308.551f, -343.4087f, 42.72284f), 223.3f);
            temped.Task.ClearTasks(true);
        }

        void spawnmainswamp()
        {
            // The return values are not kept; each enemy still goes into pedlist and starts with
            // the fight task.
            returnspawnenemy(new Vector3(2415.409f, -922.7526f, 42.18048f), 166.8618f);
            returnspawnenemy(new Vector3(2433.232f, -917.6932f, 41.6178f), 94.13973f);
            returnspawnenemy(new Vector3(2437.753f, -914.5434f, 41.54479f), 275.2649f);
            returnspawnenemy(new Vector3(2463.585f, -896.1458f, 42.25134f), 57.31356f);
            returnspawnenemy(new Vector3(2452.184f, -902.1816f, 41.82688f), 113.6868f);

        }

        void spawnsideswampriver()
        {
            // Five more enemies, handled the same way as in spawnmainswamp.
            returnspawnenemy(new Vector3(2703.354f, -239.2041f, 41.76449f), 60.7051f);
            returnspawnenemy(new Vector3(2713.324f, -246.9135f, 41.80795f), 120.5083f);
            returnspawnenemy(new Vector3(2738.391f, -247.9285f, 42.08923f), 153.4419f);
            returnspawnenemy(new Vector3(2739.535f, -238.0461f, 42.1581f), 134.4225f);
            returnspawnenemy(new Vector3(2739.128f, -231.4252f, 42.09209f), 146.4265f);

        }

        void fade(bool fadein, int time)
        {
            // When fades are off, neither direction runs and runorder spawns in plain view.
            if (fadeoutsenabled == true)
            {
                if (fadein)
                {
                    Game.FadeScreenIn(time);
                }
                else
                {
                    Game.FadeScreenOut(time);
                }
            }
        }

        void spawnguarmabeach()
        {
            // Every prop here goes into proplist. The calls fall into groups of cover, tents,
            // fires and crates around separate fixed spots.
            spawnproptolist("p_boxcar_cratecover05", new Vector3(735.38f, -7047.54f, 41.58f), new Vector3(0f, 0f, 86f), true, true, proplist);
            spawnproptolist("p_boxcar_cratecover05", new Vector3(758.44f, -7011.64f, 43.23f), new Vector3(0f, 0f, 66f), true, true, proplist);
            spawnproptolist("p_boxcar_cratecover05", new Vector3(751.45f, -7005.56f, 42.10f), new Vector3(0f, 0f, 44f), true, true, proplist);
            spawnproptolist("p_boxcar_cratecover05", new Vector3(739.99f, -7031.40f, 41.25f), new Vector3(0f, 0f, 72f), true, true, proplist);
            spawnproptolist("p_bat_cratestack01x", new Vector3(747.01f, -7011.16f, 41.26f), new Vector3(0f, 0f, -14f), true, true, proplist);
            spawnproptolist("p_bat_cratestack01x", new Vector3(761.75f, -7036.05f, 45.24f), new Vector3(0f, 0f, -14f), true, true, proplist);

            spawnproptolist("p_campfirecharsml01x", new Vector3(655.17f, -7350.27f, 179.18f), new Vector3(0f, 0f, 0f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(655.81f, -7354.94f, 179.06f), new Vector3(0f, 0f, -176f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(655.44f, -7343.81f, 179.06f), new Vector3(0f, 0f, 14f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(667.92f, -7357.11f, 178.17f), new Vector3(0f, 0f, -136f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(663.2f, -7343.1f, 178.17f), new Vector3(0f, 0f, -14f), true, true, proplist);
            spawnproptolist("p_crate08x", new Vector3(652.29f, -7353.16f, 179.01f), new Vector3(0f, 0f, -14f), true, true, proplist);

            spawnproptolist("p_campfirecharsml01x", new Vector3(1424.37f, -7322.09f, 80.45f), new Vector3(0f, 0f, 0f), true, true, proplist);
            spawnproptolist("s_bedarthur01x", new Vector3(1421.07f, -7329.32f, 80.55f), new Vector3(0f, 0f, 96f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(1447.33f, -7330.63f, 80.39f), new Vector3(0f, 0f, -148f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(1414.32f, -7314.53f, 80.16f), new Vector3(0f, 0f, 50f), true, true, proplist);

            spawnproptolist("p_fencetall_05a", new Vector3(970.34f, -6987.13f, 42.34f), new Vector3(0f, 0f, 16f), true, true, proplist);
            // The first fence becomes the anchor. The 17 calls after it attach fences along its
            // local X axis at 5 to 15 and -19 to -29, plus two side rows turned -90 degrees at X
            // -32 and -270 degrees at X 18.
            rootprop = temprop;
            spawnattachedprop("p_fencetall_05a", new Vector3(5f, 0f, 0f), new Vector3(0f, 0f, 0f), rootprop);
            spawnattachedprop("p_fencetall_05a", new Vector3(10f, 0f, 0f), new Vector3(0f, 0f, 0f), rootprop);
            spawnattachedprop("p_fencetall_05a", new Vector3(15f, 0f, 0f), new Vector3(0f, 0f, 0f), rootprop);
            spawnattachedprop("p_fencetall_05a", new Vector3(-19f, 0f, 0f), new Vector3(0f, 0f, 0f), rootprop);
            spawnattachedprop("p_fencetall_05a", new Vector3(-24f, 0f, 0f), new Vector3(0f, 0f, 0f), rootprop);
            spawnattachedprop("p_fencetall_05a", new Vector3(-29f, 0f, 0f), new Vector3(0f, 0f, 0f), rootprop);
            spawnattachedprop("p_fencetall_05a", new Vector3(-32f, 3f, 0f), new Vector3(0f, 0f, -90f), rootprop);
            spawnattachedprop("p_fencetall_05a", new Vector3(-32f, 9f, 0f), new Vector3(0f, 0f, -90f), rootprop);
            spawnattachedprop("p_fencetall_05a", new Vector3(-32f, 14f, 0f), new Vector3(0f, 0f, -90f), rootprop);
            spawnattachedprop("p_fencetall_05a", new Vector3(-32f, 19f, 0f), new Vector3(0f, 0f, -90f), rootprop);
            spawnattachedprop("p_fencetall_05a", new Vector3( 18f, 3f, 0f), new Vector3(0f, 0f, -270f), rootprop);
            spawnattachedprop("p_fencetall_05a", new Vector3(18f, 8f, 0f), new Vector3(0f, 0f, -270f), rootprop);
            spawnattachedprop("p_fencetall_05a", new Vector3(18f, 13f, 0f), new Vector3(0f, 0f, -270f), rootprop);
            spawnattachedprop("p_fencetall_05a", new Vector3(18f, 18f, 0f), new Vector3(0f, 0f, -270f), rootprop);
            spawnattachedprop("p_fencetall_05a", new Vector3(18f, 23f, 0f), new Vector3(0f, 0f, -270f), rootprop);
            spawnattachedprop("p_fencetall_05a", new Vector3(18f, 28f, 0f), new Vector3(0f, 0f, -270f), rootprop);
            spawnattachedprop("p_fencetall_05a", new Vector3(18f, 33f, 0f), new Vector3(0f, 0f, -270f), rootprop);


            spawnproptolist("p_boxcar_cratecover05", new Vector3(956.58f, -7002.55f, 42.21f), new Vector3(0f, 0f, 16f), true, true, proplist);
            spawnproptolist("p_boxcar_cratecover05", new Vector3(947.70f, -7007.49f, 42.21f), new Vector3(0f, 0f, 0f), true, true, proplist);
            spawnproptolist("p_boxcar_cratecover05", new Vector3(970.65f, -6946.39f, 42.06f), new Vector3(0f, 0f, 35.7f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(968.4f, -6978.57f, 42.2f), new Vector3(0f, 0f, -90f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(948.82f, -6987.92f, 42.40f), new Vector3(0f, 0f, 110f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(947.27f, -6984.81f, 42.4f), new Vector3(0f, 0f, 110f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(947.33f, -6981.72f, 42.4f), new Vector3(0f, 0f, 110f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(946.06f, -6978.84f, 42.4f), new Vector3(0f, 0f, 110f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(941.66f, -6983.33f, 42.4f), new Vector3(0f, 0f, 110f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(940.85f, -6980.44f, 42.4f), new Vector3(0f, 0f, 110f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(942.06f, -6986.66f, 42.4f), new Vector3(0f, 0f, 110f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(942.73f, -6990.11f, 42.4f), new Vector3(0f, 0f, 110f), true, true, proplist);

            spawnproptolist("p_campfirecharsml01x", new Vector3(972.05f, -6966.96f, 42.18f), new Vector3(0f, 0f, -16f), true, true, proplist);

            spawnproptolist("p_campfirecharsml01x", new Vector3(969.3f, -6762.28f, 42.89f), new Vector3(0f, 0f, 0f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(960.15f, -6768.08f, 40.83f), new Vector3(0f, 0f, 0f), true, true, proplist);
            spawnproptolist("s_bedarthur01x", new Vector3(1019.92f, -6758.17f, 66.19f), new Vector3(0f, 0f, -66f), true, true, proplist);

            spawnproptolist("p_campfirecharsml01x", new Vector3(1168.46f, -7257.36f, 68.25f), new Vector3(0f, 0f, 114f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(1194.05f, -7221.21f, 68.2f), new Vector3(0f, 0f, -162f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(1187.53f, -7218.43f, 68.53f), new Vector3(0f, 0f, 88f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(1146.99f, -7280.19f, 71.12f), new Vector3(0f, 0f, 60f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(1154.25f, -7279.36f, 70.21f), new Vector3(0f, 0f, 154f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(1178.48f, -7252.9f, 68.25f), new Vector3(0f, 0f, -98f), true, true, proplist);
            spawnproptolist("p_tentarmypup01x", new Vector3(1158.62f, -7264.75f, 68.09f), new Vector3(0f, 0f, 114f), true, true, proplist);
            spawnproptolist("p_boxcar_crates01x", new Vector3(1175.69f, -7245.36f, 68.81f), new Vector3(0f, 0f, -62f), true, true, proplist);

            // Food and ammo crates pass false, so their blips stay out of bliplist.
            spawnfoodbox("p_boxlrgwicker01x", new Vector3(1176.19f, -7244.92f, 69.74f), new Vector3(0f, 0f, -164f), false);
            spawnammobox(new Vector3(1184.78f, -7238.87f, 68.7f), new Vector3(0f, 0f, 154f), false);

            spawnammobox(new Vector3(653.01f, -7352.88f, 179.84f), new Vector3(0f, 0f, -180f), false);

            spawnfoodbox("p_boxlrgwicker01x", new Vector3(1427.37f, -7325.35f, 81.27f), new Vector3(0f, 0f, -74f), false);
            spawnammobox(new Vector3(1429.62f, -7330.77f, 81.4f), new Vector3(0f, 0f, 114f), false);

            spawnammobox(new Vector3(1002.17f, -6746.55f, 62.88f), new Vector3(0f, 0f, -38.4f), false);
        }

        void spawnbbguards()
        {
            // Turned off so that spawnped gives these guards no fight task; set back to true at
            // the end so later spawns fight again.
            setattack = false;
            spawnped("mp_male", new Vector3(954.8421f, -7000.345f, 43.15524f), 184.1429f, true);
            // Each guard goes into subenemlist and into the matching cenem field in the same
            // order, so cenem1 is the first entry this call adds.
            subenemlist.Add(newped);
            cenem1 = newped;
            spawnped("mp_male", new Vector3(945.9463f, -7005.493f, 43.02896f), 181.5149f, true);
            subenemlist.Add(newped);
            cenem2 = newped;
            spawnped("mp_male", new Vector3(948.049f, -7005.72f, 43.06894f), 225.9091f, true);
            subenemlist.Add(newped);
            cenem3 = newped;
            spawnped("mp_male", new Vector3(965.1789f, -6989.371f, 43.20087f), 194.1866f, true);
            subenemlist.Add(newped);
            cenem4 = newped;
            spawnped("mp_male", new Vector3(946.4849f, -6990.773f, 43.4084f), 17.16852f, true);
            subenemlist.Add(newped);
            cenem5 = newped;
            spawnped("mp_male", new Vector3(945.1638f, -6983.332f, 43.68944f), 124.1191f, true);
            subenemlist.Add(newped);
            cenem6 = newped;
            spawnped("mp_male", new Vector3(936.8523f, -6975.288f, 44.52589f), 59.90747f, true);
            subenemlist.Add(newped);
            cenem7 = newped;
            spawnped("mp_male", new Vector3(944.9806f, -6975.049f, 43.89685f), 13.66889f, true);
            subenemlist.Add(newped);
            cenem8 = newped;
            spawnped("mp_male", new Vector3(962.7928f, -6971.077f, 43.1004f), 269.9734f, true);
            subenemlist.Add(newped);
            cenem9 = newped;
             spawnped("mp_male", new Vector3(962.2304f, -6973.267f, 43.09924f), 223.8179f, true);
            subenemlist.Add(newped);
            cenem10 = newped;
             spawnped("mp_male", new Vector3(971.9551f, -6946.69f, 43.08457f), 224.0075f, true);
            subenemlist.Add(newped);
            cenem11 = newped;
             spawnped("mp_male", new Vector3(969.5825f, -6948.323f, 43.08693f), 50.18325f, true);
            subenemlist.Add(newped);
            cenem12 = newped;
             spawnped("mp_male", new Vector3(978.2787f, -6946.214f, 43.05686f), 324.618f, true);
            subenemlist.Add(newped);
            cenem13 = newped;
             spawnped("mp_male", new Vector3(958.9908f, -6944.641f, 43.15321f), 226.2593f, true);
            subenemlist.Add(newped);
            cenem14 = newped;
             spawnped("mp_male", new Vector3(958.1427f, -6969.231f, 43.3068f), 62.77479f, true);
            subenemlist.Add(newped);
            cenem15 = newped;
             spawnped("mp_male", new Vector3(950.0284f, -6982.247f, 43.29638f), 285.8118f, true);
            subenemlist.Add(newped);
            cenem16 = newped;
            spawnped("mp_male", new Vector3(955.5681f, -6978.201f, 42.87278f), 247.9403f, true);
                // The last five guards, cenem17 to cenem21, wander within 9 units of their spawn
                // point instead of standing still.
                newped.Task.WanderAround(newped.Position, 9f);
            subenemlist.Add(newped);
            cenem17 = newped;
            spawnped("mp_male", new Vector3(963.0792f, -6981.489f, 43.11181f), 319.6877f, true);
                newped.Task.WanderAround(newped.Position, 9f);
            subenemlist.Add(newped);
            cenem18 = newped;
            spawnped("mp_male", new Vector3(965.7054f, -6964.218f, 43.1215f), 359.6147f, true);
                newped.Task.WanderAround(newped.Position, 9f);
            subenemlist.Add(newped);
            cenem19 = newped;
            spawnped("mp_male", new Vector3(945.2992f, -6963.773f, 44.11372f), 111.0306f, true);
                newped.Task.WanderAround(newped.Position, 9f);
            subenemlist.Add(newped);
            cenem20 = newped;
            spawnped("mp_male", new Vector3(974.1829f, -6957.436f, 43.13709f), 69.01892f, true);
                newped.Task.WanderAround(newped.Position, 9f);
            subenemlist.Add(newped);
            cenem21 = newped;
            setattack = true;
        }
    }
    

}
