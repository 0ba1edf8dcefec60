/*
 * Creates the per-zone preset objects for eight output zones, Z1 through Z8, by giving each of the
 * 184 fields set in Build_ZoneOutputs one new instance. Each zone gets the same 23 objects in the
 * same order, using types from the two imported PresetObj namespaces. Every constructor gets 0 as
 * its first argument. The second argument counts up by one from 65 to 248 with no gaps or repeats,
 * so zone n starts at 65 + 23 × (n − 1). The method takes no input and returns nothing, and it
 * only changes the block's own fields.
 */
using PotProcessor.Device.PresetObj;
using SolteTo.Device.PresetObj;

namespace PotProcessor.Device.Config {

  public partial class MasterPresetObjectsBlock {
    /// <summary>
    /// Each call assigns fresh instances, so calling it again swaps every one of these fields for a
    /// new object instead of updating the existing one. The second argument is predictable because
    /// the zones run in order and each zone keeps one fixed internal order. Offset 0 is the input
    /// select. Offsets 1 to 4 are the crossover bypass, the two crossovers and the filter bypass.
    /// Offsets 5 to 11 are the seven filters, and 12 to 15 are delay, dynamics, invert and trim.
    /// Offsets 16 to 19 are the four Ml levels, 20 is the mutex, and 21 and 22 are the master and
    /// paging levels.
    /// </summary>
    private void Build_ZoneOutputs() {
      // Zone 1 uses 65 to 87. Its 23 objects are one Select, two Boolean, two AdvCrossover, seven
      // Filter, six VolumeLut, and one each of Delay, Dynamics, Invert, Volume and Mutex.
      _pObjZ1CbInputSelect = new PresetObjDspSelect(0, 65);
      _pObjZ1DspBypassCrossovers = new PresetObjDspBoolean(0, 66);
      _pObjZ1DspCrossover1 = new PresetObjDspAdvCrossover(0, 67);
      _pObjZ1DspCrossover2 = new PresetObjDspAdvCrossover(0, 68);
      // The second Boolean comes after both crossovers, at offset 4, so the two bypass flags are
      // not adjacent: they are 66 and 69 in zone 1.
      _pObjZ1DspBypassFilters = new PresetObjDspBoolean(0, 69);
      _pObjZ1DspFilter1 = new PresetObjDspFilter(0, 70);
      _pObjZ1DspFilter2 = new PresetObjDspFilter(0, 71);
      _pObjZ1DspFilter3 = new PresetObjDspFilter(0, 72);
      _pObjZ1DspFilter4 = new PresetObjDspFilter(0, 73);
      _pObjZ1DspFilter5 = new PresetObjDspFilter(0, 74);
      _pObjZ1DspFilter6 = new PresetObjDspFilter(0, 75);
      _pObjZ1DspFilter7 = new PresetObjDspFilter(0, 76);
      // Delay and dynamics follow directly after the last filter, so in zone 1 Filter7 is 76,
      // Delay is 77 and Drc is 78.
      _pObjZ1DspDelay = new PresetObjDspDelay(0, 77);
      _pObjZ1DspDrc = new PresetObjDspDynamics(0, 78);
      _pObjZ1DspInvert = new PresetObjDspInvert(0, 79);
      // Trim is the only plain PresetObjDspVolume in the zone, while the six other level fields
      // all use PresetObjDspVolumeLut.
      _pObjZ1DspTrim = new PresetObjDspVolume(0, 80);
      _pObjZ1CbMl1Level = new PresetObjDspVolumeLut(0, 81);
      _pObjZ1CbMl2Level = new PresetObjDspVolumeLut(0, 82);
      _pObjZ1CbMl3Level = new PresetObjDspVolumeLut(0, 83);
      _pObjZ1CbMl4Level = new PresetObjDspVolumeLut(0, 84);
      // The mutex at offset 20 breaks up the VolumeLut run, so Ml4Level is 84 and MasterLevel is
      // 86 rather than 85.
      _pObjZ1CbBgmMutex = new PresetObjDspMutex(0, 85);
      _pObjZ1CbMasterLevel = new PresetObjDspVolumeLut(0, 86);
      _pObjZ1CbPagingLevel = new PresetObjDspVolumeLut(0, 87);

      // Zone 2 starts at 65 + 23 = 88 and repeats the zone 1 layout exactly, with each value 23
      // higher than its zone 1 counterpart. For example, Delay is 77 in zone 1 and 100 here.
      _pObjZ2CbInputSelect = new PresetObjDspSelect(0, 88);
      _pObjZ2DspBypassCrossovers = new PresetObjDspBoolean(0, 89);
      _pObjZ2DspCrossover1 = new PresetObjDspAdvCrossover(0, 90);
      _pObjZ2DspCrossover2 = new PresetObjDspAdvCrossover(0, 91);
      _pObjZ2DspBypassFilters = new PresetObjDspBoolean(0, 92);
      _pObjZ2DspFilter1 = new PresetObjDspFilter(0, 93);
      _pObjZ2DspFilter2 = new PresetObjDspFilter(0, 94);
      _pObjZ2DspFilter3 = new PresetObjDspFilter(0, 95);
      _pObjZ2DspFilter4 = new PresetObjDspFilter(0, 96);
      _pObjZ2DspFilter5 = new PresetObjDspFilter(0, 97);
      _pObjZ2DspFilter6 = new PresetObjDspFilter(0, 98);
      _pObjZ2DspFilter7 = new PresetObjDspFilter(0, 99);
      _pObjZ2DspDelay = new PresetObjDspDelay(0, 100);
      _pObjZ2DspDrc = new PresetObjDspDynamics(0, 101);
      _pObjZ2DspInvert = new PresetObjDspInvert(0, 102);
      _pObjZ2DspTrim = new PresetObjDspVolume(0, 103);
      _pObjZ2CbMl1Level = new PresetObjDspVolumeLut(0, 104);
      _pObjZ2CbMl2Level = new PresetObjDspVolumeLut(0, 105);
      _pObjZ2CbMl3Level = new PresetObjDspVolumeLut(0, 106);
      _pObjZ2CbMl4Level = new PresetObjDspVolumeLut(0, 107);
      _pObjZ2CbBgmMutex = new PresetObjDspMutex(0, 108);
      _pObjZ2CbMasterLevel = new PresetObjDspVolumeLut(0, 109);
      _pObjZ2CbPagingLevel = new PresetObjDspVolumeLut(0, 110);

      // Zone 3 spans 111 to 133. For example, Filter4 sits at offset 8, giving 111 + 8 = 119.
      _pObjZ3CbInputSelect = new PresetObjDspSelect(0, 111);
      _pObjZ3DspBypassCrossovers = new PresetObjDspBoolean(0, 112);
      _pObjZ3DspCrossover1 = new PresetObjDspAdvCrossover(0, 113);
      _pObjZ3DspCrossover2 = new PresetObjDspAdvCrossover(0, 114);
      _pObjZ3DspBypassFilters = new PresetObjDspBoolean(0, 115);
      _pObjZ3DspFilter1 = new PresetObjDspFilter(0, 116);
      _pObjZ3DspFilter2 = new PresetObjDspFilter(0, 117);
      _pObjZ3DspFilter3 = new PresetObjDspFilter(0, 118);
      _pObjZ3DspFilter4 = new PresetObjDspFilter(0, 119);
      _pObjZ3DspFilter5 = new PresetObjDspFilter(0, 120);
      _pObjZ3DspFilter6 = new PresetObjDspFilter(0, 121);
      _pObjZ3DspFilter7 = new PresetObjDspFilter(0, 122);
      _pObjZ3DspDelay = new PresetObjDspDelay(0, 123);
      _pObjZ3DspDrc = new PresetObjDspDynamics(0, 124);
      _pObjZ3DspInvert = new PresetObjDspInvert(0, 125);
      _pObjZ3DspTrim = new PresetObjDspVolume(0, 126);
      _pObjZ3CbMl1Level = new PresetObjDspVolumeLut(0, 127);
      _pObjZ3CbMl2Level = new PresetObjDspVolumeLut(0, 128);
      _pObjZ3CbMl3Level = new PresetObjDspVolumeLut(0, 129);
      _pObjZ3CbMl4Level = new PresetObjDspVolumeLut(0, 130);
      _pObjZ3CbBgmMutex = new PresetObjDspMutex(0, 131);
      _pObjZ3CbMasterLevel = new PresetObjDspVolumeLut(0, 132);
      _pObjZ3CbPagingLevel = new PresetObjDspVolumeLut(0, 133);

      // Zone 4 starts at 65 + 3 × 23 = 134 and ends with PagingLevel at 134 + 22 = 156.
      _pObjZ4CbInputSelect = new PresetObjDspSelect(0, 134);
      _pObjZ4DspBypassCrossovers = new PresetObjDspBoolean(0, 135);
      _pObjZ4DspCrossover1 = new PresetObjDspAdvCrossover(0, 136);
      _pObjZ4DspCrossover2 = new PresetObjDspAdvCrossover(0, 137);
      _pObjZ4DspBypassFilters = new PresetObjDspBoolean(0, 138);
      _pObjZ4DspFilter1 = new PresetObjDspFilter(0, 139);
      _pObjZ4DspFilter2 = new PresetObjDspFilter(0, 140);
      _pObjZ4DspFilter3 = new PresetObjDspFilter(0, 141);
      _pObjZ4DspFilter4 = new PresetObjDspFilter(0, 142);
      _pObjZ4DspFilter5 = new PresetObjDspFilter(0, 143);
      _pObjZ4DspFilter6 = new PresetObjDspFilter(0, 144);
      _pObjZ4DspFilter7 = new PresetObjDspFilter(0, 145);
      _pObjZ4DspDelay = new PresetObjDspDelay(0, 146);
      _pObjZ4DspDrc = new PresetObjDspDynamics(0, 147);
      _pObjZ4DspInvert = new PresetObjDspInvert(0, 148);
      _pObjZ4DspTrim = new PresetObjDspVolume(0, 149);
      _pObjZ4CbMl1Level = new PresetObjDspVolumeLut(0, 150);
      _pObjZ4CbMl2Level = new PresetObjDspVolumeLut(0, 151);
      _pObjZ4CbMl3Level = new PresetObjDspVolumeLut(0, 152);
      _pObjZ4CbMl4Level = new PresetObjDspVolumeLut(0, 153);
      _pObjZ4CbBgmMutex = new PresetObjDspMutex(0, 154);
      _pObjZ4CbMasterLevel = new PresetObjDspVolumeLut(0, 155);
      _pObjZ4CbPagingLevel = new PresetObjDspVolumeLut(0, 156);

      // Zone 5 starts at 157. Its Delay, at offset 12, works out to 65 + 4 × 23 + 12 = 169.
      _pObjZ5CbInputSelect = new PresetObjDspSelect(0, 157);
      _pObjZ5DspBypassCrossovers = new PresetObjDspBoolean(0, 158);
      _pObjZ5DspCrossover1 = new PresetObjDspAdvCrossover(0, 159);
      _pObjZ5DspCrossover2 = new PresetObjDspAdvCrossover(0, 160);
      _pObjZ5DspBypassFilters = new PresetObjDspBoolean(0, 161);
      _pObjZ5DspFilter1 = new PresetObjDspFilter(0, 162);
      _pObjZ5DspFilter2 = new PresetObjDspFilter(0, 163);
      _pObjZ5DspFilter3 = new PresetObjDspFilter(0, 164);
      _pObjZ5DspFilter4 = new PresetObjDspFilter(0, 165);
      _pObjZ5DspFilter5 = new PresetObjDspFilter(0, 166);
      _pObjZ5DspFilter6 = new PresetObjDspFilter(0, 167);
      _pObjZ5DspFilter7 = new PresetObjDspFilter(0, 168);
      _pObjZ5DspDelay = new PresetObjDspDelay(0, 169);
      _pObjZ5DspDrc = new PresetObjDspDynamics(0, 170);
      _pObjZ5DspInvert = new PresetObjDspInvert(0, 171);
      _pObjZ5DspTrim = new PresetObjDspVolume(0, 172);
      _pObjZ5CbMl1Level = new PresetObjDspVolumeLut(0, 173);
      _pObjZ5CbMl2Level = new PresetObjDspVolumeLut(0, 174);
      _pObjZ5CbMl3Level = new PresetObjDspVolumeLut(0, 175);
      _pObjZ5CbMl4Level = new PresetObjDspVolumeLut(0, 176);
      _pObjZ5CbBgmMutex = new PresetObjDspMutex(0, 177);
      _pObjZ5CbMasterLevel = new PresetObjDspVolumeLut(0, 178);
      _pObjZ5CbPagingLevel = new PresetObjDspVolumeLut(0, 179);

      // Zone 6 spans 180 to 202, with InputSelect at 180 and BgmMutex at 180 + 20 = 200.
      _pObjZ6CbInputSelect = new PresetObjDspSelect(0, 180);
      _pObjZ6DspBypassCrossovers = new PresetObjDspBoolean(0, 181);
      _pObjZ6DspCrossover1 = new PresetObjDspAdvCrossover(0, 182);
      _pObjZ6DspCrossover2 = new PresetObjDspAdvCrossover(0, 183);
      _pObjZ6DspBypassFilters = new PresetObjDspBoolean(0, 184);
      _pObjZ6DspFilter1 = new PresetObjDspFilter(0, 185);
      _pObjZ6DspFilter2 = new PresetObjDspFilter(0, 186);
      _pObjZ6DspFilter3 = new PresetObjDspFilter(0, 187);
      _pObjZ6DspFilter4 = new PresetObjDspFilter(0, 188);
      _pObjZ6DspFilter5 = new PresetObjDspFilter(0, 189);
      _pObjZ6DspFilter6 = new PresetObjDspFilter(0, 190);
      _pObjZ6DspFilter7 = new PresetObjDspFilter(0, 191);
      _pObjZ6DspDelay = new PresetObjDspDelay(0, 192);
      _pObjZ6DspDrc = new PresetObjDspDynamics(0, 193);
      _pObjZ6DspInvert = new PresetObjDspInvert(0, 194);
      _pObjZ6DspTrim = new PresetObjDspVolume(0, 195);
      _pObjZ6CbMl1Level = new PresetObjDspVolumeLut(0, 196);
      _pObjZ6CbMl2Level = new PresetObjDspVolumeLut(0, 197);
      _pObjZ6CbMl3Level = new PresetObjDspVolumeLut(0, 198);
      _pObjZ6CbMl4Level = new PresetObjDspVolumeLut(0, 199);
      _pObjZ6CbBgmMutex = new PresetObjDspMutex(0, 200);
      _pObjZ6CbMasterLevel = new PresetObjDspVolumeLut(0, 201);
      _pObjZ6CbPagingLevel = new PresetObjDspVolumeLut(0, 202);

      // Zone 7 spans 203 to 225, starting at 65 + 6 × 23.
      _pObjZ7CbInputSelect = new PresetObjDspSelect(0, 203);
      _pObjZ7DspBypassCrossovers = new PresetObjDspBoolean(0, 204);
      _pObjZ7DspCrossover1 = new PresetObjDspAdvCrossover(0, 205);
      _pObjZ7DspCrossover2 = new PresetObjDspAdvCrossover(0, 206);
      _pObjZ7DspBypassFilters = new PresetObjDspBoolean(0, 207);
      _pObjZ7DspFilter1 = new PresetObjDspFilter(0, 208);
      _pObjZ7DspFilter2 = new PresetObjDspFilter(0, 209);
      _pObjZ7DspFilter3 = new PresetObjDspFilter(0, 210);
      _pObjZ7DspFilter4 = new PresetObjDspFilter(0, 211);
      _pObjZ7DspFilter5 = new PresetObjDspFilter(0, 212);
      _pObjZ7DspFilter6 = new PresetObjDspFilter(0, 213);
      _pObjZ7DspFilter7 = new PresetObjDspFilter(0, 214);
      _pObjZ7DspDelay = new PresetObjDspDelay(0, 215);
      _pObjZ7DspDrc = new PresetObjDspDynamics(0, 216);
      _pObjZ7DspInvert = new PresetObjDspInvert(0, 217);
      _pObjZ7DspTrim = new PresetObjDspVolume(0, 218);
      _pObjZ7CbMl1Level = new PresetObjDspVolumeLut(0, 219);
      _pObjZ7CbMl2Level = new PresetObjDspVolumeLut(0, 220);
      _pObjZ7CbMl3Level = new PresetObjDspVolumeLut(0, 221);
      _pObjZ7CbMl4Level = new PresetObjDspVolumeLut(0, 222);
      _pObjZ7CbBgmMutex = new PresetObjDspMutex(0, 223);
      _pObjZ7CbMasterLevel = new PresetObjDspVolumeLut(0, 224);
      _pObjZ7CbPagingLevel = new PresetObjDspVolumeLut(0, 225);

      // Zone 8 is the last block, 226 to 248. Its final value is 65 + 8 × 23 − 1 = 248, the
      // highest second argument used. Adding an object in the middle of any zone would shift the
      // value of every object after it, across all later zones, unless the numbering is redone by
      // hand.
      _pObjZ8CbInputSelect = new PresetObjDspSelect(0, 226);
      _pObjZ8DspBypassCrossovers = new PresetObjDspBoolean(0, 227);
      _pObjZ8DspCrossover1 = new PresetObjDspAdvCrossover(0, 228);
      _pObjZ8DspCrossover2 = new PresetObjDspAdvCrossover(0, 229);
      _pObjZ8DspBypassFilters = new PresetObjDspBoolean(0, 230);
      _pObjZ8DspFilter1 = new PresetObjDspFilter(0, 231);
      _pObjZ8DspFilter2 = new PresetObjDspFilter(0, 232);
      _pObjZ8DspFilter3 = new PresetObjDspFilter(0, 233);
      _pObjZ8DspFilter4 = new PresetObjDspFilter(0, 234);
      _pObjZ8DspFilter5 = new PresetObjDspFilter(0, 235);
      _pObjZ8DspFilter6 = new PresetObjDspFilter(0, 236);
      _pObjZ8DspFilter7 = new PresetObjDspFilter(0, 237);
      _pObjZ8DspDelay = new PresetObjDspDelay(0, 238);
      _pObjZ8DspDrc = new PresetObjDspDynamics(0, 239);
      _pObjZ8DspInvert = new PresetObjDspInvert(0, 240);
      _pObjZ8DspTrim = new PresetObjDspVolume(0, 241);
      _pObjZ8CbMl1Level = new PresetObjDspVolumeLut(0, 242);
      _pObjZ8CbMl2Level = new PresetObjDspVolumeLut(0, 243);
      _pObjZ8CbMl3Level = new PresetObjDspVolumeLut(0, 244);
      _pObjZ8CbMl4Level = new PresetObjDspVolumeLut(0, 245);
      _pObjZ8CbBgmMutex = new PresetObjDspMutex(0, 246);
      _pObjZ8CbMasterLevel = new PresetObjDspVolumeLut(0, 247);
      // PagingLevel is the last field set, so after this line all 184 fields hold new instances.
      _pObjZ8CbPagingLevel = new PresetObjDspVolumeLut(0, 248);
    }
  }
}
