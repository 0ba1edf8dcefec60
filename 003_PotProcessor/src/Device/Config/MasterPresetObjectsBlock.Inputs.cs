/*
 * Creates and exposes the DSP preset objects for the mic/line (ml_), bg_, ov_1 and ps_1 input
 * sets, and gives property access to a larger z_1 group. Each Build_ method assigns a new object
 * to each of its fields, passing 0 and a running number that climbs without gaps from 1 to 64
 * across Build_MicLineInputs, Build_BgmInputs and Build_MiscInputs. Each matching Add_ method
 * appends those same fields to a caller's List<BasePresetObject> in the order they were built. A
 * Build_ method has to run before its Add_ partner, because Add_ only copies whatever references
 * the fields hold at that moment. The public properties read and replace those same fields
 * directly. An object swapped in through a setter is what a later Add_ call appends, and a later
 * Build_ call discards it.
 */
using System.Collections.Generic;

#pragma warning disable 1591 // missing documentation

namespace PotProcessor.Device.Config
{
    public partial class MasterPresetObjectsBlock
    {
        #region ml_2 Preset Objects

        /// <summary>
        /// Getters and setters pass straight through to the backing field with no null check or
        /// notification, so assigning here changes which object Add_MicLineInputs appends for this
        /// slot.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjMl2DspFilter2 { get { return _pObjMl2DspFilter2; } set { _pObjMl2DspFilter2 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjMl2DspFilter3 { get { return _pObjMl2DspFilter3; } set { _pObjMl2DspFilter3 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjMl2DspFilter4 { get { return _pObjMl2DspFilter4; } set { _pObjMl2DspFilter4 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjMl2DspFilter5 { get { return _pObjMl2DspFilter5; } set { _pObjMl2DspFilter5 = value; } }
        #endregion

        #region ml_3 Preset Objects

        /// <summary>
        /// Each ml_ set holds ten objects in a fixed order: Preamp, Trim, Hpf, Drc, BypassFilters
        /// and Filter1 to Filter5; Build_MicLineInputs and Add_MicLineInputs keep that same order.
        /// </summary>
        public PresetObj.PresetObjDspPreamp PObjMl3DspPreamp { get { return _pObjMl3DspPreamp; } set { _pObjMl3DspPreamp = value; } }
        /// <summary>
        /// Trim uses PresetObjDspVolume, the same type as every other Trim property in this file.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspVolume PObjMl3DspTrim { get { return _pObjMl3DspTrim; } set { _pObjMl3DspTrim = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjMl3DspHpf { get { return _pObjMl3DspHpf; } set { _pObjMl3DspHpf = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspDynamics PObjMl3DspDrc { get { return _pObjMl3DspDrc; } set { _pObjMl3DspDrc = value; } }
        /// <summary>
        /// The bypass flag is its own PresetObjDspBoolean object, separate from the five filter
        /// objects, so replacing a filter through its setter leaves the flag's object untouched.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspBoolean PObjMl3DspBypassFilters { get { return _pObjMl3DspBypassFilters; } set { _pObjMl3DspBypassFilters = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjMl3DspFilter1 { get { return _pObjMl3DspFilter1; } set { _pObjMl3DspFilter1 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjMl3DspFilter2 { get { return _pObjMl3DspFilter2; } set { _pObjMl3DspFilter2 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjMl3DspFilter3 { get { return _pObjMl3DspFilter3; } set { _pObjMl3DspFilter3 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjMl3DspFilter4 { get { return _pObjMl3DspFilter4; } set { _pObjMl3DspFilter4 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjMl3DspFilter5 { get { return _pObjMl3DspFilter5; } set { _pObjMl3DspFilter5 = value; } }
        #endregion

        #region ml_4 Preset Objects

        /// <summary>
        /// ml_4 is the last mic/line set; Build_MicLineInputs numbers its objects 31 to 40.
        /// </summary>
        public PresetObj.PresetObjDspPreamp PObjMl4DspPreamp { get { return _pObjMl4DspPreamp; } set { _pObjMl4DspPreamp = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspVolume PObjMl4DspTrim { get { return _pObjMl4DspTrim; } set { _pObjMl4DspTrim = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjMl4DspHpf { get { return _pObjMl4DspHpf; } set { _pObjMl4DspHpf = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspDynamics PObjMl4DspDrc { get { return _pObjMl4DspDrc; } set { _pObjMl4DspDrc = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspBoolean PObjMl4DspBypassFilters { get { return _pObjMl4DspBypassFilters; } set { _pObjMl4DspBypassFilters = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjMl4DspFilter1 { get { return _pObjMl4DspFilter1; } set { _pObjMl4DspFilter1 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjMl4DspFilter2 { get { return _pObjMl4DspFilter2; } set { _pObjMl4DspFilter2 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjMl4DspFilter3 { get { return _pObjMl4DspFilter3; } set { _pObjMl4DspFilter3 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjMl4DspFilter4 { get { return _pObjMl4DspFilter4; } set { _pObjMl4DspFilter4 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjMl4DspFilter5 { get { return _pObjMl4DspFilter5; } set { _pObjMl4DspFilter5 = value; } }
        #endregion


        #region Method Build_MicLineInputs
        /// <summary>
        /// Replaces all forty ml_1 to ml_4 fields unconditionally, discarding any object set
        /// earlier through a property. Set k (1 to 4) gets numbers 10*(k-1)+1 through 10*k in the
        /// order Preamp, Trim, Hpf, Drc, BypassFilters, Filter1 to Filter5; for ml_3 that gives
        /// Preamp 21 and Filter5 30. Build_BgmInputs carries on at 41, so an object inserted here
        /// with the next number, 41, would share it with bg_1 Trim unless the later numbers moved
        /// up as well.
        /// </summary>
        private void Build_MicLineInputs()
        {
            // ml_1 Preset Objects
            _pObjMl1DspPreamp = new PresetObj.PresetObjDspPreamp(0, 1);
            // Every constructor call in this file passes 0 as the first argument; only the second
            // argument changes.
            _pObjMl1DspTrim = new SolteTo.Device.PresetObj.PresetObjDspVolume(0, 2);
            // Hpf is built with the same PresetObjDspFilter type as Filter1 to Filter5; only its
            // field and number set it apart.
            _pObjMl1DspHpf = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 3);
            _pObjMl1DspDrc = new SolteTo.Device.PresetObj.PresetObjDspDynamics(0, 4);
            _pObjMl1DspBypassFilters = new SolteTo.Device.PresetObj.PresetObjDspBoolean(0, 5);
            // The five ml_1 filters take 6 to 10, right after the bypass flag at 5.
            _pObjMl1DspFilter1 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 6);
            _pObjMl1DspFilter2 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 7);
            _pObjMl1DspFilter3 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 8);
            _pObjMl1DspFilter4 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 9);
            _pObjMl1DspFilter5 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 10);
            // ml_2 Preset Objects
            _pObjMl2DspPreamp = new PresetObj.PresetObjDspPreamp(0, 11);
            // ml_2 repeats the ml_1 layout shifted by ten: its Preamp above took 11, so Trim is 12
            // and Filter5 ends at 20.
            _pObjMl2DspTrim = new SolteTo.Device.PresetObj.PresetObjDspVolume(0, 12);
            _pObjMl2DspHpf = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 13);
            _pObjMl2DspDrc = new SolteTo.Device.PresetObj.PresetObjDspDynamics(0, 14);
            _pObjMl2DspBypassFilters = new SolteTo.Device.PresetObj.PresetObjDspBoolean(0, 15);
            _pObjMl2DspFilter1 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 16);
            _pObjMl2DspFilter2 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 17);
            _pObjMl2DspFilter3 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 18);
            _pObjMl2DspFilter4 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 19);
            _pObjMl2DspFilter5 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 20);
            // ml_3 Preset Objects
            _pObjMl3DspPreamp = new PresetObj.PresetObjDspPreamp(0, 21);
            // ml_3 is shifted by twenty from ml_1, so each object's number equals its ml_1
            // counterpart plus 20.
            _pObjMl3DspTrim = new SolteTo.Device.PresetObj.PresetObjDspVolume(0, 22);
            _pObjMl3DspHpf = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 23);
            _pObjMl3DspDrc = new SolteTo.Device.PresetObj.PresetObjDspDynamics(0, 24);
            _pObjMl3DspBypassFilters = new SolteTo.Device.PresetObj.PresetObjDspBoolean(0, 25);
            _pObjMl3DspFilter1 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 26);
            _pObjMl3DspFilter2 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 27);
            _pObjMl3DspFilter3 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 28);
            _pObjMl3DspFilter4 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 29);
            _pObjMl3DspFilter5 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 30);
            // ml_4 Preset Objects
            _pObjMl4DspPreamp = new PresetObj.PresetObjDspPreamp(0, 31);
            // ml_4 is shifted by thirty, so Filter5 at 40 is the last number used by the mic/line
            // builder.
            _pObjMl4DspTrim = new SolteTo.Device.PresetObj.PresetObjDspVolume(0, 32);
            _pObjMl4DspHpf = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 33);
            _pObjMl4DspDrc = new SolteTo.Device.PresetObj.PresetObjDspDynamics(0, 34);
            _pObjMl4DspBypassFilters = new SolteTo.Device.PresetObj.PresetObjDspBoolean(0, 35);
            _pObjMl4DspFilter1 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 36);
            _pObjMl4DspFilter2 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 37);
            _pObjMl4DspFilter3 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 38);
            _pObjMl4DspFilter4 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 39);
            _pObjMl4DspFilter5 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 40);
        }
        #endregion

        #region Method Add_MicLineInputs
        /// <summary>
        /// Appends the forty ml_ objects in exactly the order Build_MicLineInputs created them,
        /// without clearing the list or checking for duplicates; a second call adds each object
        /// again. On a list that starts empty, the object built with number n lands at index n-1,
        /// so ml_2 Trim (12) sits at index 11. If a field is still null, List&lt;T&gt;.Add stores
        /// the null.
        /// </summary>
        private void Add_MicLineInputs(List<SolteTo.Device.PresetObj.BasePresetObject> list)
        {
            // ml_1 Preset Objects
            list.Add(_pObjMl1DspPreamp);
            // Objects go in by reference. Changes made to an object later show through the list,
            // but replacing the field through a setter afterwards does not change what the list
            // holds.
            list.Add(_pObjMl1DspTrim);
            list.Add(_pObjMl1DspHpf);
            list.Add(_pObjMl1DspDrc);
            list.Add(_pObjMl1DspBypassFilters);
            list.Add(_pObjMl1DspFilter1);
            list.Add(_pObjMl1DspFilter2);
            list.Add(_pObjMl1DspFilter3);
            list.Add(_pObjMl1DspFilter4);
            list.Add(_pObjMl1DspFilter5);
            // ml_2 Preset Objects
            list.Add(_pObjMl2DspPreamp);
            // ml_2 entries follow directly after the ten ml_1 entries, matching the build order.
            list.Add(_pObjMl2DspTrim);
            list.Add(_pObjMl2DspHpf);
            list.Add(_pObjMl2DspDrc);
            list.Add(_pObjMl2DspBypassFilters);
            list.Add(_pObjMl2DspFilter1);
            list.Add(_pObjMl2DspFilter2);
            list.Add(_pObjMl2DspFilter3);
            list.Add(_pObjMl2DspFilter4);
            list.Add(_pObjMl2DspFilter5);
            // ml_3 Preset Objects
            list.Add(_pObjMl3DspPreamp);
            // ml_3 entries start ten positions after ml_2, so on an empty starting list ml_3
            // Preamp (21) is at index 20.
            list.Add(_pObjMl3DspTrim);
            list.Add(_pObjMl3DspHpf);
            list.Add(_pObjMl3DspDrc);
            list.Add(_pObjMl3DspBypassFilters);
            list.Add(_pObjMl3DspFilter1);
            list.Add(_pObjMl3DspFilter2);
            list.Add(_pObjMl3DspFilter3);
            list.Add(_pObjMl3DspFilter4);
            list.Add(_pObjMl3DspFilter5);
            // ml_4 Preset Objects
            list.Add(_pObjMl4DspPreamp);
            // ml_4 closes the mic/line block; on an empty starting list the list now holds 40
            // entries.
            list.Add(_pObjMl4DspTrim);
            list.Add(_pObjMl4DspHpf);
            list.Add(_pObjMl4DspDrc);
            list.Add(_pObjMl4DspBypassFilters);
            list.Add(_pObjMl4DspFilter1);
            list.Add(_pObjMl4DspFilter2);
            list.Add(_pObjMl4DspFilter3);
            list.Add(_pObjMl4DspFilter4);
            list.Add(_pObjMl4DspFilter5);
        }
        #endregion


        #region bg_1 Preset Objects

        /// <summary>
        /// Each bg_ set has six objects: Trim, Drc, BypassFilters and three filters, with no Preamp
        /// or Hpf unlike the ml_ sets.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspVolume PObjBg1DspTrim { get { return _pObjBg1DspTrim; } set { _pObjBg1DspTrim = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspDynamics PObjBg1DspDrc { get { return _pObjBg1DspDrc; } set { _pObjBg1DspDrc = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspBoolean PObjBg1DspBypassFilters { get { return _pObjBg1DspBypassFilters; } set { _pObjBg1DspBypassFilters = value; } }
        /// <summary>
        /// bg_ sets carry three filters rather than the five of the ml_ sets.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjBg1DspFilter1 { get { return _pObjBg1DspFilter1; } set { _pObjBg1DspFilter1 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjBg1DspFilter2 { get { return _pObjBg1DspFilter2; } set { _pObjBg1DspFilter2 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjBg1DspFilter3 { get { return _pObjBg1DspFilter3; } set { _pObjBg1DspFilter3 = value; } }
        #endregion

        #region bg_2 Preset Objects

        /// <summary>
        /// bg_2 uses the same six-object layout, numbered 47 to 52 in Build_BgmInputs.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspVolume PObjBg2DspTrim { get { return _pObjBg2DspTrim; } set { _pObjBg2DspTrim = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspDynamics PObjBg2DspDrc { get { return _pObjBg2DspDrc; } set { _pObjBg2DspDrc = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspBoolean PObjBg2DspBypassFilters { get { return _pObjBg2DspBypassFilters; } set { _pObjBg2DspBypassFilters = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjBg2DspFilter1 { get { return _pObjBg2DspFilter1; } set { _pObjBg2DspFilter1 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjBg2DspFilter2 { get { return _pObjBg2DspFilter2; } set { _pObjBg2DspFilter2 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjBg2DspFilter3 { get { return _pObjBg2DspFilter3; } set { _pObjBg2DspFilter3 = value; } }
        #endregion

        #region bg_3 Preset Objects

        /// <summary>
        /// bg_3 is the last bg_ set, numbered 53 to 58.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspVolume PObjBg3DspTrim { get { return _pObjBg3DspTrim; } set { _pObjBg3DspTrim = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspDynamics PObjBg3DspDrc { get { return _pObjBg3DspDrc; } set { _pObjBg3DspDrc = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspBoolean PObjBg3DspBypassFilters { get { return _pObjBg3DspBypassFilters; } set { _pObjBg3DspBypassFilters = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjBg3DspFilter1 { get { return _pObjBg3DspFilter1; } set { _pObjBg3DspFilter1 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjBg3DspFilter2 { get { return _pObjBg3DspFilter2; } set { _pObjBg3DspFilter2 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjBg3DspFilter3 { get { return _pObjBg3DspFilter3; } set { _pObjBg3DspFilter3 = value; } }
        #endregion


        #region Method Build_BgmInputs
        /// <summary>
        /// Continues the running number where Build_MicLineInputs stopped. bg set j (1 to 3) gets
        /// 40+6*(j-1)+1 through 40+6*j, so bg_2 takes 47 to 52 and bg_3 ends at 58. Like the
        /// mic/line builder, it overwrites every bg_ field without checking what was there.
        /// </summary>
        private void Build_BgmInputs()
        {
            // bg_1 Preset Objects
            _pObjBg1DspTrim = new SolteTo.Device.PresetObj.PresetObjDspVolume(0, 41);
            // The order within each bg_ set is Trim, Drc, BypassFilters, Filter1 to Filter3, and
            // Add_BgmInputs follows it.
            _pObjBg1DspDrc = new SolteTo.Device.PresetObj.PresetObjDspDynamics(0, 42);
            _pObjBg1DspBypassFilters = new SolteTo.Device.PresetObj.PresetObjDspBoolean(0, 43);
            _pObjBg1DspFilter1 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 44);
            _pObjBg1DspFilter2 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 45);
            _pObjBg1DspFilter3 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 46);
            // bg_2 Preset Objects
            _pObjBg2DspTrim = new SolteTo.Device.PresetObj.PresetObjDspVolume(0, 47);
            // bg_2 starts at 47 with Trim on the line above, six after bg_1's 41.
            _pObjBg2DspDrc = new SolteTo.Device.PresetObj.PresetObjDspDynamics(0, 48);
            _pObjBg2DspBypassFilters = new SolteTo.Device.PresetObj.PresetObjDspBoolean(0, 49);
            _pObjBg2DspFilter1 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 50);
            _pObjBg2DspFilter2 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 51);
            _pObjBg2DspFilter3 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 52);
            // bg_3 Preset Objects
            _pObjBg3DspTrim = new SolteTo.Device.PresetObj.PresetObjDspVolume(0, 53);
            // bg_3 starts at 53, the third step of six from 41.
            _pObjBg3DspDrc = new SolteTo.Device.PresetObj.PresetObjDspDynamics(0, 54);
            _pObjBg3DspBypassFilters = new SolteTo.Device.PresetObj.PresetObjDspBoolean(0, 55);
            _pObjBg3DspFilter1 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 56);
            _pObjBg3DspFilter2 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 57);
            _pObjBg3DspFilter3 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 58);
        }
        #endregion

        #region Method Add_BgmInputs
        /// <summary>
        /// Appends the eighteen bg_ objects in build order, again without clearing or checking for
        /// duplicates. If it follows Add_MicLineInputs on a list that started empty, the rule index
        /// = n-1 still holds, so bg_1 Trim (41) sits at index 40.
        /// </summary>
        private void Add_BgmInputs(List<SolteTo.Device.PresetObj.BasePresetObject> list)
        {
            // bg_1 Preset Objects
            list.Add(_pObjBg1DspTrim);
            // bg_1 entries keep the Trim, Drc, BypassFilters, filters order used when they were
            // built.
            list.Add(_pObjBg1DspDrc);
            list.Add(_pObjBg1DspBypassFilters);
            list.Add(_pObjBg1DspFilter1);
            list.Add(_pObjBg1DspFilter2);
            list.Add(_pObjBg1DspFilter3);
            // bg_2 Preset Objects
            list.Add(_pObjBg2DspTrim);
            // bg_2 entries follow the six bg_1 entries directly.
            list.Add(_pObjBg2DspDrc);
            list.Add(_pObjBg2DspBypassFilters);
            list.Add(_pObjBg2DspFilter1);
            list.Add(_pObjBg2DspFilter2);
            list.Add(_pObjBg2DspFilter3);
            // bg_3 Preset Objects
            list.Add(_pObjBg3DspTrim);
            // bg_3 entries end the bg_ block; after the mic/line and bg_ calls on an empty list
            // there are 58 entries.
            list.Add(_pObjBg3DspDrc);
            list.Add(_pObjBg3DspBypassFilters);
            list.Add(_pObjBg3DspFilter1);
            list.Add(_pObjBg3DspFilter2);
            list.Add(_pObjBg3DspFilter3);
        }
        #endregion


        #region ov_1 Preset Objects

        /// <summary>
        /// ov_1 has a single Trim object, numbered 59 in Build_MiscInputs.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspVolume PObjOv1DspTrim { get { return _pObjOv1DspTrim; } set { _pObjOv1DspTrim = value; } }
        #endregion

        #region ps_1 Preset Objects

        /// <summary>
        /// ps_1 has five objects: Trim, Drc, BypassFilters and two filters, numbered 60 to 64.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspVolume PObjPs1DspTrim { get { return _pObjPs1DspTrim; } set { _pObjPs1DspTrim = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspDynamics PObjPs1DspDrc { get { return _pObjPs1DspDrc; } set { _pObjPs1DspDrc = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspBoolean PObjPs1DspBypassFilters { get { return _pObjPs1DspBypassFilters; } set { _pObjPs1DspBypassFilters = value; } }
        /// <summary>
        /// ps_1 carries only two filters, fewer than the bg_ and ml_ sets.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjPs1DspFilter1 { get { return _pObjPs1DspFilter1; } set { _pObjPs1DspFilter1 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjPs1DspFilter2 { get { return _pObjPs1DspFilter2; } set { _pObjPs1DspFilter2 = value; } }
        #endregion


        #region Method Build_MiscInputs
        /// <summary>
        /// Builds the last six numbered objects: 59 for ov_1 Trim and 60 to 64 for ps_1. This
        /// closes the run from 1 to 64 started in Build_MicLineInputs, and like the other builders
        /// it replaces each field it touches.
        /// </summary>
        private void Build_MiscInputs()
        {
            // ov_1 Preset Objects
            _pObjOv1DspTrim = new SolteTo.Device.PresetObj.PresetObjDspVolume(0, 59);
            // ps_1 Preset Objects
            _pObjPs1DspTrim = new SolteTo.Device.PresetObj.PresetObjDspVolume(0, 60);
            // ps_1 follows the bg_ layout order (Trim, Drc, BypassFilters, filters), only with two
            // filters.
            _pObjPs1DspDrc = new SolteTo.Device.PresetObj.PresetObjDspDynamics(0, 61);
            _pObjPs1DspBypassFilters = new SolteTo.Device.PresetObj.PresetObjDspBoolean(0, 62);
            _pObjPs1DspFilter1 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 63);
            _pObjPs1DspFilter2 = new SolteTo.Device.PresetObj.PresetObjDspFilter(0, 64);
        }
        #endregion

        #region Method Add_MiscInputs
        /// <summary>
        /// Appends ov_1 Trim and then the five ps_1 objects, six entries in all, in build order.
        /// After the mic/line and bg_ Add_ calls on an empty list, the list holds 64 entries and
        /// ps_1 Filter2 (64) sits at index 63.
        /// </summary>
        private void Add_MiscInputs(List<SolteTo.Device.PresetObj.BasePresetObject> list)
        {
            // ov_1 Preset Objects
            list.Add(_pObjOv1DspTrim);
            // ps_1 Preset Objects
            list.Add(_pObjPs1DspTrim);
            // The ps_1 entries follow the ov_1 Trim, matching the numbers 60 to 64.
            list.Add(_pObjPs1DspDrc);
            list.Add(_pObjPs1DspBypassFilters);
            list.Add(_pObjPs1DspFilter1);
            list.Add(_pObjPs1DspFilter2);
        }
        #endregion


        #region z_1 Preset Objects

        /// <summary>
        /// z_1 uses types that no input set above uses: PresetObjDspSelect for the input choice,
        /// PresetObjDspAdvCrossover, PresetObjDspDelay, PresetObjDspInvert and
        /// PresetObjDspVolumeLut. It also has seven filters, more than any input set.
        /// </summary>
        public PresetObj.PresetObjDspSelect PObjZ1CbInputSelect { get { return _pObjZ1CbInputSelect; } set { _pObjZ1CbInputSelect = value; } }
        /// <summary>
        /// The crossover bypass is a separate PresetObjDspBoolean object from the BypassFilters
        /// flag below, so replacing one through its setter leaves the other's object untouched.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspBoolean PObjZ1DspBypassCrossovers { get { return _pObjZ1DspBypassCrossovers; } set { _pObjZ1DspBypassCrossovers = value; } }
        /// <summary>
        /// The two crossover objects share one type and differ only by field.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspAdvCrossover PObjZ1DspCrossover1 { get { return _pObjZ1DspCrossover1; } set { _pObjZ1DspCrossover1 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspAdvCrossover PObjZ1DspCrossover2 { get { return _pObjZ1DspCrossover2; } set { _pObjZ1DspCrossover2 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspBoolean PObjZ1DspBypassFilters { get { return _pObjZ1DspBypassFilters; } set { _pObjZ1DspBypassFilters = value; } }
        /// <summary>
        /// Filter1 to Filter7 all use PresetObjDspFilter and differ only by field.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjZ1DspFilter1 { get { return _pObjZ1DspFilter1; } set { _pObjZ1DspFilter1 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjZ1DspFilter2 { get { return _pObjZ1DspFilter2; } set { _pObjZ1DspFilter2 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjZ1DspFilter3 { get { return _pObjZ1DspFilter3; } set { _pObjZ1DspFilter3 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjZ1DspFilter4 { get { return _pObjZ1DspFilter4; } set { _pObjZ1DspFilter4 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjZ1DspFilter5 { get { return _pObjZ1DspFilter5; } set { _pObjZ1DspFilter5 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjZ1DspFilter6 { get { return _pObjZ1DspFilter6; } set { _pObjZ1DspFilter6 = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspFilter PObjZ1DspFilter7 { get { return _pObjZ1DspFilter7; } set { _pObjZ1DspFilter7 = value; } }
        /// <summary>
        /// Delay and Invert have their own preset types, used nowhere else in this file.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspDelay PObjZ1DspDelay { get { return _pObjZ1DspDelay; } set { _pObjZ1DspDelay = value; } }
        /// <summary>
        /// z_1 Drc uses the same PresetObjDspDynamics type as the Drc of the input sets.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspDynamics PObjZ1DspDrc { get { return _pObjZ1DspDrc; } set { _pObjZ1DspDrc = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspInvert PObjZ1DspInvert { get { return _pObjZ1DspInvert; } set { _pObjZ1DspInvert = value; } }
        /// <summary>
        /// z_1 Trim uses the same PresetObjDspVolume type as every other Trim in this file.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspVolume PObjZ1DspTrim { get { return _pObjZ1DspTrim; } set { _pObjZ1DspTrim = value; } }
        /// <summary>
        /// The four level objects use PresetObjDspVolumeLut instead of PresetObjDspVolume. There is
        /// one per ml_ set, Ml1Level to Ml4Level, matching the four ml_ groups above.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspVolumeLut PObjZ1CbMl1Level { get { return _pObjZ1CbMl1Level; } set { _pObjZ1CbMl1Level = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspVolumeLut PObjZ1CbMl2Level { get { return _pObjZ1CbMl2Level; } set { _pObjZ1CbMl2Level = value; } }
        public SolteTo.Device.PresetObj.PresetObjDspVolumeLut PObjZ1CbMl3Level { get { return _pObjZ1CbMl3Level; } set { _pObjZ1CbMl3Level = value; } }
        /// <summary>
        /// Like every other property here, this one reads and replaces its backing field directly.
        /// </summary>
        public SolteTo.Device.PresetObj.PresetObjDspVolumeLut PObjZ1CbMl4Level { get { return _pObjZ1CbMl4Level; } set { _pObjZ1CbMl4Level = value; } }
        #endregion

    }
}
