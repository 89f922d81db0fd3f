/*
 * Spawns fixed garrisons of armed men at three sites, in hostile and friendly variants, and sets
 * up the relationship groups that make them fight. Each spawn method calls spawnped once per guard
 * with a hard-coded position and a float. After each call it reads newped, adds it to a shared
 * list (secenemlist, mainenemlist or pedlist) and stores it in a numbered field. Some guards are
 * given a WanderAround task. The hostile variants use "mp_male" with true as the last argument,
 * and the friendly ones use "mp_tattoo_male" with false, at the same points. spawnveh and
 * createrelations are small helpers that keep their results in shared fields.
 */
using RDR2;
using RDR2.Math;
using RDR2.Native;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Threading.Tasks;
using System.Windows.Forms;


namespace WorldWar
{
    public partial class WorldWar : Script
    {
        /// <summary>
        /// Spawns the hostile garrison for secenemlist: 23 guards, stored in senem1 to senem16 and
        /// senem18 to senem24, with no senem17 set here. Ten of them, from senem8 through senem16
        /// and senem18, patrol with WanderAround radius 4; the rest get no task from this method.
        /// </summary>
        void spawnmainsecguards()
        {
            // setattack is cleared for the whole batch and set back to true only after the last
            // guard is stored, so code reading it during the batch sees false.
            setattack = false;
            // Every block follows the same pattern: call spawnped, then read newped as the ped
            // from that call. The Add and the field store must come before the next spawnped call,
            // because the next block reads newped again.
            spawnped("mp_male", new Vector3(1173.941f, -7243.459f, 69.81375f), 320.9061f, true);
            // The list collects all guards of this site, and the numbered field keeps a handle to
            // one particular guard. These methods never clear the list, so calling one twice
            // appends a second set of entries.
            secenemlist.Add(newped);
            senem1 = newped;
            spawnped("mp_male", new Vector3(1170.073f, -7248.399f, 69.44035f), 133.553f, true);
            secenemlist.Add(newped);
            senem2 = newped;
            spawnped("mp_male", new Vector3(1172.777f, -7254.206f, 69.34194f), 243.7586f, true);
            secenemlist.Add(newped);
            senem3 = newped;
            spawnped("mp_male", new Vector3(1169.975f, -7263.313f, 69.56445f), 27.02915f, true);
            secenemlist.Add(newped);
            senem4 = newped;
            spawnped("mp_male", new Vector3(1156.465f, -7256.979f, 69.34195f), 235.7939f, true);
            secenemlist.Add(newped);
            senem5 = newped;
            spawnped("mp_male", new Vector3(1164.203f, -7274.662f, 69.34203f), 352.3686f, true);
            secenemlist.Add(newped);
            senem6 = newped;
            spawnped("mp_male", new Vector3(1144.486f, -7285.766f, 75.64694f), 318.3905f, true);
            secenemlist.Add(newped);
            senem7 = newped;
            spawnped("mp_male", new Vector3(1150.442f, -7277.334f, 71.73026f), 259.7502f, true);
            secenemlist.Add(newped);
            // WanderAround keeps this guard moving within 4 units of its spawn point, which is
            // read back from newped.Position right after spawning. From here through senem18 each
            // guard gets the same task.
            newped.Task.WanderAround(newped.Position, 4);
            senem8 = newped;
            spawnped("mp_male", new Vector3(1148.962f, -7297.24f, 71.94923f), 149.2876f, true);
            secenemlist.Add(newped);
            newped.Task.WanderAround(newped.Position, 4);
            senem9 = newped;
            spawnped("mp_male", new Vector3(1136.02f, -7299.723f, 72.34383f), 79.94211f, true);
            secenemlist.Add(newped);
            newped.Task.WanderAround(newped.Position, 4);
            senem10 = newped;
            spawnped("mp_male", new Vector3(1166.828f, -7261.375f, 69.22131f), 339.4207f, true);
            secenemlist.Add(newped);
            newped.Task.WanderAround(newped.Position, 4);
            senem11 = newped;
            spawnped("mp_male", new Vector3(1165.333f, -7255.182f, 69.25087f), 266.5227f, true);
            secenemlist.Add(newped);
            newped.Task.WanderAround(newped.Position, 4);
            senem12 = newped;
            spawnped("mp_male", new Vector3(1158.629f, -7259.199f, 69.32726f), 132.7518f, true);
            secenemlist.Add(newped);
            newped.Task.WanderAround(newped.Position, 4);
            senem13 = newped;
            spawnped("mp_male", new Vector3(1181.51f, -7245.376f, 69.45444f), 47.89464f, true);
            secenemlist.Add(newped);
            newped.Task.WanderAround(newped.Position, 4);
            senem14 = newped;
            spawnped("mp_male", new Vector3(1181.138f, -7235.053f, 69.467f), 8.615067f, true);
            secenemlist.Add(newped);
            newped.Task.WanderAround(newped.Position, 4);
            senem15 = newped;
            spawnped("mp_male", new Vector3(1188.271f, -7229.991f, 69.47215f), 232.2023f, true);
            secenemlist.Add(newped);
            newped.Task.WanderAround(newped.Position, 4);
            senem16 = newped;
            spawnped("mp_male", new Vector3(1196.168f, -7214.726f, 68.61147f), 157.4029f, true);
            secenemlist.Add(newped);
            newped.Task.WanderAround(newped.Position, 4);
            // The field numbering goes from senem16 straight to senem18 here. This guard is the
            // last one in this method that gets a wander task.
            senem18 = newped;
            spawnped("mp_male", new Vector3(1191.673f, -7222.975f, 69.47013f), 5.465006f, true);
            secenemlist.Add(newped);
            senem19 = newped;
            spawnped("mp_male", new Vector3(1188.264f, -7220.736f, 69.46565f), 277.2071f, true);
            secenemlist.Add(newped);
            senem20 = newped;
            spawnped("mp_male", new Vector3(1179.468f, -7232.445f, 69.50216f), 147.3399f, true);
            secenemlist.Add(newped);
            senem21 = newped;
            spawnped("mp_male", new Vector3(1180.581f, -7239.272f, 69.46138f), 354.6472f, true);
            secenemlist.Add(newped);
            senem22 = newped;
            spawnped("mp_male", new Vector3(1188.55f, -7229.483f, 69.46946f), 64.70952f, true);
            secenemlist.Add(newped);
            senem23 = newped;
            spawnped("mp_male", new Vector3(1173.219f, -7229.808f, 69.44347f), 59.60559f, true);
            secenemlist.Add(newped);
            senem24 = newped;
            // setattack is restored only after all 23 guards are in secenemlist and their fields,
            // so whatever reads it sees a complete batch.
            setattack = true;
        }
        /// <summary>
        /// Friendly counterpart of spawnmainsecguards: the same 23 positions, floats, list and
        /// fields, but with the "mp_tattoo_male" model and false as the last spawnped argument.
        /// Calling both methods would overwrite senem fields and put two sets of guards into
        /// secenemlist.
        /// </summary>
        void spawnmainsecguardsgood()
        {
            // setattack is cleared and later restored around the batch, the same way the hostile
            // variant does it.
            setattack = false;
            // Same point and float as senem1 in the hostile method; the two methods differ in the
            // model string and the last argument.
            spawnped("mp_tattoo_male", new Vector3(1173.941f, -7243.459f, 69.81375f), 320.9061f, false);
            secenemlist.Add(newped);
            senem1 = newped;
            spawnped("mp_tattoo_male", new Vector3(1170.073f, -7248.399f, 69.44035f), 133.553f, false);
            secenemlist.Add(newped);
            senem2 = newped;
            spawnped("mp_tattoo_male", new Vector3(1172.777f, -7254.206f, 69.34194f), 243.7586f, false);
            secenemlist.Add(newped);
            senem3 = newped;
            spawnped("mp_tattoo_male", new Vector3(1169.975f, -7263.313f, 69.56445f), 27.02915f, false);
            secenemlist.Add(newped);
            senem4 = newped;
            spawnped("mp_tattoo_male", new Vector3(1156.465f, -7256.979f, 69.34195f), 235.7939f, false);
            secenemlist.Add(newped);
            senem5 = newped;
            spawnped("mp_tattoo_male", new Vector3(1164.203f, -7274.662f, 69.34203f), 352.3686f, false);
            secenemlist.Add(newped);
            senem6 = newped;
            spawnped("mp_tattoo_male", new Vector3(1144.486f, -7285.766f, 75.64694f), 318.3905f, false);
            secenemlist.Add(newped);
            senem7 = newped;
            spawnped("mp_tattoo_male", new Vector3(1150.442f, -7277.334f, 71.73026f), 259.7502f, false);
            secenemlist.Add(newped);
            senem8 = newped;
            spawnped("mp_tattoo_male", new Vector3(1148.962f, -7297.24f, 71.94923f), 149.2876f, false);
            secenemlist.Add(newped);
            senem9 = newped;
            spawnped("mp_tattoo_male", new Vector3(1136.02f, -7299.723f, 72.34383f), 79.94211f, false);
            secenemlist.Add(newped);
            senem10 = newped;
            spawnped("mp_tattoo_male", new Vector3(1166.828f, -7261.375f, 69.22131f), 339.4207f, false);
            secenemlist.Add(newped);
            senem11 = newped;
            spawnped("mp_tattoo_male", new Vector3(1165.333f, -7255.182f, 69.25087f), 266.5227f, false);
            secenemlist.Add(newped);
            senem12 = newped;
            spawnped("mp_tattoo_male", new Vector3(1158.629f, -7259.199f, 69.32726f), 132.7518f, false);
            secenemlist.Add(newped);
            senem13 = newped;
            spawnped("mp_tattoo_male", new Vector3(1181.51f, -7245.376f, 69.45444f), 47.89464f, false);
            secenemlist.Add(newped);
            senem14 = newped;
            spawnped("mp_tattoo_male", new Vector3(1181.138f, -7235.053f, 69.467f), 8.615067f, false);
            secenemlist.Add(newped);
            senem15 = newped;
            spawnped("mp_tattoo_male", new Vector3(1188.271f, -7229.991f, 69.47215f), 232.2023f, false);
            secenemlist.Add(newped);
            // In this variant only senem16 gets a wander task, and its radius is 4. The other 22
            // guards get no task from this method, unlike the hostile version, where ten of them
            // wander.
            newped.Task.WanderAround(newped.Position, 4);
            senem16 = newped;
            spawnped("mp_tattoo_male", new Vector3(1196.168f, -7214.726f, 68.61147f), 157.4029f, false);
            secenemlist.Add(newped);
            senem18 = newped;
            spawnped("mp_tattoo_male", new Vector3(1191.673f, -7222.975f, 69.47013f), 5.465006f, false);
            secenemlist.Add(newped);
            senem19 = newped;
            spawnped("mp_tattoo_male", new Vector3(1188.264f, -7220.736f, 69.46565f), 277.2071f, false);
            secenemlist.Add(newped);
            senem20 = newped;
            spawnped("mp_tattoo_male", new Vector3(1179.468f, -7232.445f, 69.50216f), 147.3399f, false);
            secenemlist.Add(newped);
            senem21 = newped;
            spawnped("mp_tattoo_male", new Vector3(1180.581f, -7239.272f, 69.46138f), 354.6472f, false);
            secenemlist.Add(newped);
            senem22 = newped;
            spawnped("mp_tattoo_male", new Vector3(1188.55f, -7229.483f, 69.46946f), 64.70952f, false);
            secenemlist.Add(newped);
            senem23 = newped;
            spawnped("mp_tattoo_male", new Vector3(1173.219f, -7229.808f, 69.44347f), 59.60559f, false);
            secenemlist.Add(newped);
            senem24 = newped;
            // After this line setattack is true again, with 23 friendly guards listed in
            // secenemlist.
            setattack = true;
        }
        /// <summary>
        /// Spawns the hostile garrison for mainenemlist: 26 guards, stored in menem1 to menem16 and
        /// menem18 to menem27, with no menem17 set here. Five of them wander: menem19 and menem20
        /// with radius 9, menem21 and menem22 with radius 5, and menem23 with radius 3.
        /// </summary>
        void spawnmainguarmaguards()
        {
            // setattack is set to false here, but this method ends without setting it back to
            // true. After a call it stays false until other code changes it.
            setattack = false;
            // The positions here are spread over heights from about 43.9 to 69.5, so the guards
            // stand on several levels of the site rather than on one plane.
            spawnped("mp_male", new Vector3(975.106f, -6795.443f, 50.24421f), 162.4188f, true);
            mainenemlist.Add(newped);
            menem1 = newped;
            spawnped("mp_male", new Vector3(980.3104f, -6801.824f, 50.15037f), 66.9824f, true);
            mainenemlist.Add(newped);
            menem2 = newped;
            spawnped("mp_male", new Vector3(981.7969f, -6784.285f, 49.94003f), 65.38863f, true);
            mainenemlist.Add(newped);
            menem3 = newped;
            spawnped("mp_male", new Vector3(984.8517f, -6783.758f, 49.88176f), 55.47873f, true);
            mainenemlist.Add(newped);
            menem4 = newped;
            spawnped("mp_male", new Vector3(988.4584f, -6772.51f, 50.04485f), 216.1835f, true);
            mainenemlist.Add(newped);
            menem5 = newped;
            spawnped("mp_male", new Vector3(984.3373f, -6769.452f, 49.83472f), 153.7889f, true);
            mainenemlist.Add(newped);
            menem6 = newped;
            spawnped("mp_male", new Vector3(981.277f, -6744.853f, 55.8172f), 122.3957f, true);
            mainenemlist.Add(newped);
            menem7 = newped;
            spawnped("mp_male", new Vector3(970.7147f, -6761.729f, 43.88467f), 142.3927f, true);
            mainenemlist.Add(newped);
            menem8 = newped;
            spawnped("mp_male", new Vector3(993.9108f, -6733.61f, 58.32972f), 22.01812f, true);
            mainenemlist.Add(newped);
            menem9 = newped;
            spawnped("mp_male", new Vector3(989.8879f, -6728.845f, 58.32975f), 77.79341f, true);
            mainenemlist.Add(newped);
            menem10 = newped;
            spawnped("mp_male", new Vector3(1005.639f, -6754.621f, 63.08984f), 79.37253f, true);
            mainenemlist.Add(newped);
            menem11 = newped;
            spawnped("mp_male", new Vector3(994.757f, -6750.706f, 63.19117f), 159.0381f, true);
            mainenemlist.Add(newped);
            menem12 = newped;
            spawnped("mp_male", new Vector3(995.7283f, -6737.974f, 63.12905f), 170.0151f, true);
            mainenemlist.Add(newped);
            menem13 = newped;
            spawnped("mp_male", new Vector3(1004.855f, -6736.253f, 67.13167f), 121.7142f, true);
            mainenemlist.Add(newped);
            menem14 = newped;
            spawnped("mp_male", new Vector3(1010.665f, -6729.57f, 69.46797f), 143.2903f, true);
            mainenemlist.Add(newped);
            menem15 = newped;
            spawnped("mp_male", new Vector3(1009.908f, -6751.952f, 67.24938f), 103.6191f, true);
            mainenemlist.Add(newped);
            menem16 = newped;
            spawnped("mp_male", new Vector3(1025.708f, -6758.913f, 66.63536f), 245.1955f, true);
            mainenemlist.Add(newped);
            menem18 = newped;
            // menem19 and menem20 get the widest patrol radius in this file, 9 units, while the
            // next two get 5 and menem23 gets 3.
            spawnped("mp_male", new Vector3(1015.777f, -6750.951f, 67.12473f), 43.07769f, true);
            mainenemlist.Add(newped);
            newped.Task.WanderAround(newped.Position, 9);
            menem19 = newped;
            spawnped("mp_male", new Vector3(1014.681f, -6742.851f, 67.12559f), 47.8143f, true);
            mainenemlist.Add(newped);
            newped.Task.WanderAround(newped.Position, 9);
            menem20 = newped;
            spawnped("mp_male", new Vector3(1007.831f, -6735.422f, 67.12737f), 44.3045f, true);
            mainenemlist.Add(newped);
            // The radius shrinks from 9 to 5 for menem21 and menem22, so these two stay closer to
            // their spawn points.
            newped.Task.WanderAround(newped.Position, 5);
            menem21 = newped;
            spawnped("mp_male", new Vector3(993.3255f, -6744.141f, 63.12594f), 133.5938f, true);
            mainenemlist.Add(newped);
            newped.Task.WanderAround(newped.Position, 5);
            menem22 = newped;
            spawnped("mp_male", new Vector3(993.8893f, -6730.337f, 58.32885f), 25.2591f, true);
            mainenemlist.Add(newped);
            // menem23 patrols only 3 units around its spawn point. It is the last wanderer;
            // menem24 to menem27 get no task from this method.
            newped.Task.WanderAround(newped.Position, 3);
            menem23 = newped;
            spawnped("mp_male", new Vector3(1001.955f, -6746.465f, 58.31496f), 118.3962f, true);
            mainenemlist.Add(newped);
            menem24 = newped;
            spawnped("mp_male", new Vector3(996.9949f, -6746.309f, 58.38688f), 303.2675f, true);
            mainenemlist.Add(newped);
            menem25 = newped;
            spawnped("mp_male", new Vector3(999.476f, -6739.725f, 58.31506f), 267.5832f, true);
            mainenemlist.Add(newped);
            menem26 = newped;
            // This float is written as the integer-valued 163f, while every other float in this
            // method has decimals. It is still passed in the same argument slot.
            spawnped("mp_male", new Vector3(999.5458f, -6744.128f, 63.12554f), 163f, true);
            mainenemlist.Add(newped);
            menem27 = newped;
        }
        /// <summary>
        /// Friendly counterpart of spawnmainguarmaguards: the same 26 positions, floats, fields and
        /// mainenemlist, with "mp_tattoo_male" and false. Like the hostile version, it clears
        /// setattack and never sets it back to true.
        /// </summary>
        void spawnmainguarmaguardsgood()
        {
            // setattack becomes false, and nothing later in this method restores it.
            setattack = false;
            // Same point and float as menem1 in the hostile version, so the friendly and hostile
            // garrisons occupy the same spots.
            spawnped("mp_tattoo_male", new Vector3(975.106f, -6795.443f, 50.24421f), 162.4188f, false);
            mainenemlist.Add(newped);
            menem1 = newped;
            spawnped("mp_tattoo_male", new Vector3(980.3104f, -6801.824f, 50.15037f), 66.9824f, false);
            mainenemlist.Add(newped);
            menem2 = newped;
            spawnped("mp_tattoo_male", new Vector3(981.7969f, -6784.285f, 49.94003f), 65.38863f, false);
            mainenemlist.Add(newped);
            menem3 = newped;
            spawnped("mp_tattoo_male", new Vector3(984.8517f, -6783.758f, 49.88176f), 55.47873f, false);
            mainenemlist.Add(newped);
            menem4 = newped;
            spawnped("mp_tattoo_male", new Vector3(988.4584f, -6772.51f, 50.04485f), 216.1835f, false);
            mainenemlist.Add(newped);
            menem5 = newped;
            spawnped("mp_tattoo_male", new Vector3(984.3373f, -6769.452f, 49.83472f), 153.7889f, false);
            mainenemlist.Add(newped);
            menem6 = newped;
            spawnped("mp_tattoo_male", new Vector3(981.277f, -6744.853f, 55.8172f), 122.3957f, false);
            mainenemlist.Add(newped);
            menem7 = newped;
            spawnped("mp_tattoo_male", new Vector3(970.7147f, -6761.729f, 43.88467f), 142.3927f, false);
            mainenemlist.Add(newped);
            menem8 = newped;
            spawnped("mp_tattoo_male", new Vector3(993.9108f, -6733.61f, 58.32972f), 22.01812f, false);
            mainenemlist.Add(newped);
            menem9 = newped;
            spawnped("mp_tattoo_male", new Vector3(989.8879f, -6728.845f, 58.32975f), 77.79341f, false);
            mainenemlist.Add(newped);
            menem10 = newped;
            spawnped("mp_tattoo_male", new Vector3(1005.639f, -6754.621f, 63.08984f), 79.37253f, false);
            mainenemlist.Add(newped);
            menem11 = newped;
            spawnped("mp_tattoo_male", new Vector3(994.757f, -6750.706f, 63.19117f), 159.0381f, false);
            mainenemlist.Add(newped);
            menem12 = newped;
            spawnped("mp_tattoo_male", new Vector3(995.7283f, -6737.974f, 63.12905f), 170.0151f, false);
            mainenemlist.Add(newped);
            menem13 = newped;
            spawnped("mp_tattoo_male", new Vector3(1004.855f, -6736.253f, 67.13167f), 121.7142f, false);
            mainenemlist.Add(newped);
            menem14 = newped;
            spawnped("mp_tattoo_male", new Vector3(1010.665f, -6729.57f, 69.46797f), 143.2903f, false);
            mainenemlist.Add(newped);
            menem15 = newped;
            spawnped("mp_tattoo_male", new Vector3(1009.908f, -6751.952f, 67.24938f), 103.6191f, false);
            mainenemlist.Add(newped);
            menem16 = newped;
            spawnped("mp_tattoo_male", new Vector3(1025.708f, -6758.913f, 66.63536f), 245.1955f, false);
            mainenemlist.Add(newped);
            menem18 = newped;
            // The wander tasks match the hostile version guard for guard: radius 9 for menem19 and
            // menem20, 5 for menem21 and menem22, and 3 for menem23.
            spawnped("mp_tattoo_male", new Vector3(1015.777f, -6750.951f, 67.12473f), 43.07769f, false);
            mainenemlist.Add(newped);
            newped.Task.WanderAround(newped.Position, 9);
            menem19 = newped;
            spawnped("mp_tattoo_male", new Vector3(1014.681f, -6742.851f, 67.12559f), 47.8143f, false);
            mainenemlist.Add(newped);
            newped.Task.WanderAround(newped.Position, 9);
            menem20 = newped;
            spawnped("mp_tattoo_male", new Vector3(1007.831f, -6735.422f, 67.12737f), 44.3045f, false);
            mainenemlist.Add(newped);
            newped.Task.WanderAround(newped.Position, 5);
            menem21 = newped;
            spawnped("mp_tattoo_male", new Vector3(993.3255f, -6744.141f, 63.12594f), 133.5938f, false);
            mainenemlist.Add(newped);
            newped.Task.WanderAround(newped.Position, 5);
            menem22 = newped;
            spawnped("mp_tattoo_male", new Vector3(993.8893f, -6730.337f, 58.32885f), 25.2591f, false);
            mainenemlist.Add(newped);
            newped.Task.WanderAround(newped.Position, 3);
            menem23 = newped;
            spawnped("mp_tattoo_male", new Vector3(1001.955f, -6746.465f, 58.31496f), 118.3962f, false);
            mainenemlist.Add(newped);
            menem24 = newped;
            spawnped("mp_tattoo_male", new Vector3(996.9949f, -6746.309f, 58.38688f), 303.2675f, false);
            mainenemlist.Add(newped);
            menem25 = newped;
            spawnped("mp_tattoo_male", new Vector3(999.476f, -6739.725f, 58.31506f), 267.5832f, false);
            mainenemlist.Add(newped);
            menem26 = newped;
            // menem27 is the last guard, which makes 26 entries added to mainenemlist by one call.
            spawnped("mp_tattoo_male", new Vector3(999.5458f, -6744.128f, 63.12554f), 163f, false);
            mainenemlist.Add(newped);
            menem27 = newped;
        }
        /// <summary>
        /// Spawns a friendly garrison of 21 guards into pedlist and cenem1 to cenem21, all with
        /// "mp_tattoo_male" and false as the last argument. No hostile variant of this site appears
        /// in the file.
        /// </summary>
        void spawnbbguardsgood()
        {
            // setattack is cleared for the batch and restored at the end, as in the sec methods.
            setattack = false;
            // This site's guards are stored in pedlist rather than in one of the two enemy lists
            // used above, so code walking secenemlist or mainenemlist does not see them.
            spawnped("mp_tattoo_male", new Vector3(954.8421f, -7000.345f, 43.15524f), 184.1429f, false);
            // The Add comes right after spawnped, while newped still holds this guard.
            pedlist.Add(newped);
            cenem1 = newped;
            spawnped("mp_tattoo_male", new Vector3(945.9463f, -7005.493f, 43.02896f), 181.5149f, false);
            pedlist.Add(newped);
            cenem2 = newped;
            spawnped("mp_tattoo_male", new Vector3(948.049f, -7005.72f, 43.06894f), 225.9091f, false);
            pedlist.Add(newped);
            cenem3 = newped;
            spawnped("mp_tattoo_male", new Vector3(965.1789f, -6989.371f, 43.20087f), 194.1866f, false);
            pedlist.Add(newped);
            cenem4 = newped;
            spawnped("mp_tattoo_male", new Vector3(946.4849f, -6990.773f, 43.4084f), 17.16852f, false);
            pedlist.Add(newped);
            cenem5 = newped;
            spawnped("mp_tattoo_male", new Vector3(945.1638f, -6983.332f, 43.68944f), 124.1191f, false);
            pedlist.Add(newped);
            cenem6 = newped;
            spawnped("mp_tattoo_male", new Vector3(936.8523f, -6975.288f, 44.52589f), 59.90747f, false);
            pedlist.Add(newped);
            cenem7 = newped;
            spawnped("mp_tattoo_male", new Vector3(944.9806f, -6975.049f, 43.89685f), 13.66889f, false);
            pedlist.Add(newped);
            cenem8 = newped;
            spawnped("mp_tattoo_male", new Vector3(962.7928f, -6971.077f, 43.1004f), 269.9734f, false);
            pedlist.Add(newped);
            cenem9 = newped;
            spawnped("mp_tattoo_male", new Vector3(962.2304f, -6973.267f, 43.09924f), 223.8179f, false);
            pedlist.Add(newped);
            cenem10 = newped;
            spawnped("mp_tattoo_male", new Vector3(971.9551f, -6946.69f, 43.08457f), 224.0075f, false);
            pedlist.Add(newped);
            cenem11 = newped;
            spawnped("mp_tattoo_male", new Vector3(969.5825f, -6948.323f, 43.08693f), 50.18325f, false);
            pedlist.Add(newped);
            cenem12 = newped;
            spawnped("mp_tattoo_male", new Vector3(978.2787f, -6946.214f, 43.05686f), 324.618f, false);
            pedlist.Add(newped);
            cenem13 = newped;
            spawnped("mp_tattoo_male", new Vector3(958.9908f, -6944.641f, 43.15321f), 226.2593f, false);
            pedlist.Add(newped);
            cenem14 = newped;
            spawnped("mp_tattoo_male", new Vector3(958.1427f, -6969.231f, 43.3068f), 62.77479f, false);
            pedlist.Add(newped);
            cenem15 = newped;
            spawnped("mp_tattoo_male", new Vector3(950.0284f, -6982.247f, 43.29638f), 285.8118f, false);
            pedlist.Add(newped);
            cenem16 = newped;
            spawnped("mp_tattoo_male", new Vector3(955.5681f, -6978.201f, 42.87278f), 247.9403f, false);
            pedlist.Add(newped);
            cenem17 = newped;
            // The wander task for cenem17 is given after the field store. This works because
            // newped still refers to the same ped until the next spawnped call on the following
            // line. Its radius is 9, and it is the only wanderer at this site.
            newped.Task.WanderAround(newped.Position, 9);
            spawnped("mp_tattoo_male", new Vector3(963.0792f, -6981.489f, 43.11181f), 319.6877f, false);
            pedlist.Add(newped);
            cenem18 = newped;
            spawnped("mp_tattoo_male", new Vector3(965.7054f, -6964.218f, 43.1215f), 359.6147f, false);
            pedlist.Add(newped);
            cenem19 = newped;
            spawnped("mp_tattoo_male", new Vector3(945.2992f, -6963.773f, 44.11372f), 111.0306f, false);
            pedlist.Add(newped);
            cenem20 = newped;
            spawnped("mp_tattoo_male", new Vector3(974.1829f, -6957.436f, 43.13709f), 69.01892f, false);
            pedlist.Add(newped);
            cenem21 = newped;
            // setattack returns to true once all 21 guards have been added to pedlist.
            setattack = true;
        }

        /// <summary>
        /// Creates a vehicle of hash v at pos and leaves it in tempveh for the caller to read. The
        /// next call overwrites tempveh, so a caller that needs the vehicle later must copy the
        /// handle first.
        /// </summary>
        void spawnveh(Vector3 pos, Vector3 rot, VehicleHash v)
        {
            // The heading passed to CreateVehicle is 0 because the full orientation is applied on
            // the next line.
            tempveh = World.CreateVehicle(v, pos, 0f);
            // rot sets the complete rotation vector, so pitch and roll can be given as well as the
            // heading.
            tempveh.Rotation = rot;
        }

        /// <summary>
        /// Creates the "gooder" and "badder" relationship groups and their relationships once per
        /// script lifetime. The created flag makes later calls do nothing.
        /// </summary>
        void createrelations()
        {
            // Without this guard, every call would add the groups again and reset their
            // relationships.
            if (!created)
            {
                // The groups are added by name and then referred to through MISC.GET_HASH_KEY of
                // the same string, so the name literals must match exactly in both places.
                World.AddRelationshipGroup("gooder");
                // "gooder" is set to Neutral toward the player character's current relationship
                // group. Only this argument order is set between these two groups here.
                World.SetRelationshipBetweenGroups(eRelationshipType.Neutral, MISC.GET_HASH_KEY("gooder"), Game.Player.Character.RelationshipGroup);
                World.AddRelationshipGroup("badder");
                // "badder" is set to Hate toward the player's group. As with the line above, only
                // this one order is set here.
                World.SetRelationshipBetweenGroups(eRelationshipType.Hate, MISC.GET_HASH_KEY("badder"), Game.Player.Character.RelationshipGroup);
                // This call and the next one set Hate in both argument orders between "badder" and
                // "gooder". If either call is dropped, only one direction of the hostility
                // remains.
                World.SetRelationshipBetweenGroups(eRelationshipType.Hate, MISC.GET_HASH_KEY("badder"), MISC.GET_HASH_KEY("gooder"));
                // Second half of the mutual hatred: "gooder" toward "badder".
                World.SetRelationshipBetweenGroups(eRelationshipType.Hate, MISC.GET_HASH_KEY("gooder"), MISC.GET_HASH_KEY("badder"));
                // The flag is set only after all relationships are in place, so any later call to
                // this method returns at once.
                created = true;
            }
        }
    }
}
