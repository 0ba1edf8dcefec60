/*
 * Translates between three DSP filter enums (general filter, crossover and advanced crossover
 * types) and the text ids held in Strings. It converts in both directions and lists the ids each
 * kind offers. Each kind has three parts: a string-to-type converter that tests the input against
 * each id in turn and falls back to a fixed default, a type-to-string switch that returns an empty
 * string for any enum value it does not name, and a list builder that runs chosen enum values
 * through that switch. The class keeps no state, so its methods can be called in any order.
 */
using System.Collections.Generic;
using SolteTo.Device.PresetObj;
using SolteTo.Gui.Localisation;
using GeneralFilterType = SolteTo.Device.PresetObj.PresetObjDspFilter.GeneralFilterType;
using AdvCrossoverFilterType = SolteTo.Device.PresetObj.PresetObjDspAdvCrossover.AdvCrossoverFilterType;
using CrossoverFilterType = SolteTo.Device.PresetObj.PresetObjDspCrossover.CrossoverFilterType;

namespace SolteTo.Gui.Controls {
	/// <summary>
	/// Each pair of converters is an inverse pair only over the values its switch names; any other
	/// value does not come back as itself after a round trip.
	/// </summary>
	public static class FilterNameHelper{

		/// <summary>
		/// Compares s by value with the == operator, so a match must be exact, including case. The
		/// first id equal to s decides the result.
		/// </summary>
		public static GeneralFilterType ConvertFilterStringToType(string s) {
			if (s == Strings.IdFilterTypePeaking) return GeneralFilterType.Bell;
			if (s == Strings.IdFilterTypeLowShelf1st) return GeneralFilterType.ShelvingLow1;
			if (s == Strings.IdFilterTypeLowShelf2nd) return GeneralFilterType.ShelvingLow2;
			if (s == Strings.IdFilterTypeHighShelf1st) return GeneralFilterType.ShelvingHigh1;
			if (s == Strings.IdFilterTypeHighShelf2nd) return GeneralFilterType.ShelvingHigh2;
			if (s == Strings.IdFilterTypeNotch) return GeneralFilterType.Notch;
			if (s == Strings.IdFilterTypeAllPass2nd) return GeneralFilterType.AllPass2;
			// Reached when s equals none of the seven ids, so an unrecognised string gives Bell,
			// the same result as the Peaking id; callers cannot tell a real Bell choice from a
			// miss.
			return GeneralFilterType.Bell;
		}

		//---------------------------------------------------
		public static string ConvertFilterTypeToString(GeneralFilterType t) {
			// Each case returns the id that ConvertFilterStringToType maps back to the same value,
			// so these seven survive a round trip, e.g. ShelvingLow2 to IdFilterTypeLowShelf2nd
			// and back to ShelvingLow2.
			switch(t) {
			case GeneralFilterType.Bell: return Strings.IdFilterTypePeaking;
			case GeneralFilterType.ShelvingLow1: return Strings.IdFilterTypeLowShelf1st;
			case GeneralFilterType.ShelvingLow2: return Strings.IdFilterTypeLowShelf2nd;
			case GeneralFilterType.ShelvingHigh1: return Strings.IdFilterTypeHighShelf1st;
			case GeneralFilterType.ShelvingHigh2: return Strings.IdFilterTypeHighShelf2nd;
			case GeneralFilterType.Notch: return Strings.IdFilterTypeNotch;
			case GeneralFilterType.AllPass2: return Strings.IdFilterTypeAllPass2nd;
			}
			// Any GeneralFilterType value without a case above gives an empty string rather than
			// an exception.
			return string.Empty;
		}

		//--------------------------------------------------------------------
		public static string[] GetUsedFilterTypes() {
			// The ids come from ConvertFilterTypeToString, so they are the same values the
			// string-to-type converter compares against, and every entry converts back to its own
			// type; the seven appear in the order listed.
			var c = new List<string>(new string[]{
					ConvertFilterTypeToString(GeneralFilterType.Bell),
					ConvertFilterTypeToString(GeneralFilterType.ShelvingLow1),
					ConvertFilterTypeToString(GeneralFilterType.ShelvingLow2),
					ConvertFilterTypeToString(GeneralFilterType.ShelvingHigh1),
					ConvertFilterTypeToString(GeneralFilterType.ShelvingHigh2),
					ConvertFilterTypeToString(GeneralFilterType.Notch),
					ConvertFilterTypeToString(GeneralFilterType.AllPass2)
			});
			// ToArray returns a new array on each call, so a caller may change it without
			// affecting later calls.
			return c.ToArray();			
		}


		//---------------------------------------------------
		public static CrossoverFilterType ConvertCrossoverStringToType(string s) {
			// Only nine ids are checked here; ids for orders above fourth, such as
			// IdCrossoverTypeButterworth6th, are not, so they fall through to the default.
			if (s == Strings.IdCrossoverTypeBessel2nd) return CrossoverFilterType.Bessel2;
			if (s == Strings.IdCrossoverTypeBessel3rd) return CrossoverFilterType.Bessel3;
			if (s == Strings.IdCrossoverTypeBessel4th) return CrossoverFilterType.Bessel4;
			if (s == Strings.IdCrossoverTypeButterworth1st) return CrossoverFilterType.Butterworth1;
			if (s == Strings.IdCrossoverTypeButterworth2nd) return CrossoverFilterType.Butterworth2;
			if (s == Strings.IdCrossoverTypeButterworth3rd) return CrossoverFilterType.Butterworth3;
			if (s == Strings.IdCrossoverTypeButterworth4th) return CrossoverFilterType.Butterworth4;
			if (s == Strings.IdCrossoverTypeLinkwitzRiley2nd) return CrossoverFilterType.LinkwitzRiley2;
			if (s == Strings.IdCrossoverTypeLinkwitzRiley4th) return CrossoverFilterType.LinkwitzRiley4;
			// Butterworth3 is returned for any unmatched string, so a miss looks the same as an
			// explicit third-order Butterworth choice.
			return CrossoverFilterType.Butterworth3;
		}

		//---------------------------------------------------
		public static string ConvertCrossoverTypeToString(CrossoverFilterType t) {
			// Uses the same Strings.IdCrossoverType ids as the advanced converter, so its output
			// is also accepted by ConvertAdvCrossoverStringToType, e.g. LinkwitzRiley4 to
			// IdCrossoverTypeLinkwitzRiley4th to AdvCrossoverFilterType.LinkwitzRiley4.
			switch(t) {
			case CrossoverFilterType.Bessel2: return Strings.IdCrossoverTypeBessel2nd;
			case CrossoverFilterType.Bessel3: return Strings.IdCrossoverTypeBessel3rd;
			case CrossoverFilterType.Bessel4: return Strings.IdCrossoverTypeBessel4th;
			case CrossoverFilterType.Butterworth1: return Strings.IdCrossoverTypeButterworth1st;
			case CrossoverFilterType.Butterworth2: return Strings.IdCrossoverTypeButterworth2nd;
			case CrossoverFilterType.Butterworth3: return Strings.IdCrossoverTypeButterworth3rd;
			case CrossoverFilterType.Butterworth4: return Strings.IdCrossoverTypeButterworth4th;
			case CrossoverFilterType.LinkwitzRiley2: return Strings.IdCrossoverTypeLinkwitzRiley2nd;
			case CrossoverFilterType.LinkwitzRiley4: return Strings.IdCrossoverTypeLinkwitzRiley4th;
			}
			// Any CrossoverFilterType value outside the nine cases gives an empty string.
			return string.Empty;
		}

		//--------------------------------------------------------------------
		public static string[] GetUsedCrossoverTypes() {
			// Groups the nine ids as Butterworth, then Bessel, then Linkwitz-Riley, each in rising
			// order; the converters test in another order, which is harmless since each id maps to
			// one type.
			var c = new List<string>(new string[]{
					ConvertCrossoverTypeToString(CrossoverFilterType.Butterworth1),
					ConvertCrossoverTypeToString(CrossoverFilterType.Butterworth2),
					ConvertCrossoverTypeToString(CrossoverFilterType.Butterworth3),
					ConvertCrossoverTypeToString(CrossoverFilterType.Butterworth4),
					ConvertCrossoverTypeToString(CrossoverFilterType.Bessel2),
					ConvertCrossoverTypeToString(CrossoverFilterType.Bessel3),
					ConvertCrossoverTypeToString(CrossoverFilterType.Bessel4),
					ConvertCrossoverTypeToString(CrossoverFilterType.LinkwitzRiley2),
					ConvertCrossoverTypeToString(CrossoverFilterType.LinkwitzRiley4)
			});
			// A new array is built per call, as in GetUsedFilterTypes.
			return c.ToArray();			
		}

		//---------------------------------------------------
		public static AdvCrossoverFilterType ConvertAdvCrossoverStringToType(string s) {
			// Checks seventeen ids, which include all nine that ConvertCrossoverStringToType
			// knows; each shared id maps to the same-named value of the advanced enum.
			if (s == Strings.IdCrossoverTypeBessel2nd) return AdvCrossoverFilterType.Bessel2;
			if (s == Strings.IdCrossoverTypeBessel3rd) return AdvCrossoverFilterType.Bessel3;
			if (s == Strings.IdCrossoverTypeBessel4th) return AdvCrossoverFilterType.Bessel4;
			// Sixth- and eighth-order ids are matched only here; passing IdCrossoverTypeBessel6th
			// to ConvertCrossoverStringToType gives Butterworth3 instead.
			if (s == Strings.IdCrossoverTypeBessel6th) return AdvCrossoverFilterType.Bessel6;
			if (s == Strings.IdCrossoverTypeBessel8th) return AdvCrossoverFilterType.Bessel8;
			if (s == Strings.IdCrossoverTypeButterworth1st) return AdvCrossoverFilterType.Butterworth1;
			if (s == Strings.IdCrossoverTypeButterworth2nd) return AdvCrossoverFilterType.Butterworth2;
			if (s == Strings.IdCrossoverTypeButterworth3rd) return AdvCrossoverFilterType.Butterworth3;
			if (s == Strings.IdCrossoverTypeButterworth4th) return AdvCrossoverFilterType.Butterworth4;
			if (s == Strings.IdCrossoverTypeButterworth5th) return AdvCrossoverFilterType.Butterworth5;
			if (s == Strings.IdCrossoverTypeButterworth6th) return AdvCrossoverFilterType.Butterworth6;
			if (s == Strings.IdCrossoverTypeButterworth7th) return AdvCrossoverFilterType.Butterworth7;
			if (s == Strings.IdCrossoverTypeButterworth8th) return AdvCrossoverFilterType.Butterworth8;
			if (s == Strings.IdCrossoverTypeLinkwitzRiley2nd) return AdvCrossoverFilterType.LinkwitzRiley2;
			if (s == Strings.IdCrossoverTypeLinkwitzRiley4th) return AdvCrossoverFilterType.LinkwitzRiley4;
			if (s == Strings.IdCrossoverTypeLinkwitzRiley6th) return AdvCrossoverFilterType.LinkwitzRiley6;
			if (s == Strings.IdCrossoverTypeLinkwitzRiley8th) return AdvCrossoverFilterType.LinkwitzRiley8;
			// Same fallback as the plain crossover converter, so an unmatched string becomes
			// third-order Butterworth in both enums.
			return AdvCrossoverFilterType.Butterworth3;
		}

		//---------------------------------------------------
		public static string ConvertAdvCrossoverTypeToString(AdvCrossoverFilterType t) {
			// Each case mirrors a branch of ConvertAdvCrossoverStringToType, so all seventeen
			// named values survive a round trip.
			switch(t) {
			case AdvCrossoverFilterType.Bessel2: return Strings.IdCrossoverTypeBessel2nd;
			case AdvCrossoverFilterType.Bessel3: return Strings.IdCrossoverTypeBessel3rd;
			case AdvCrossoverFilterType.Bessel4: return Strings.IdCrossoverTypeBessel4th;
			case AdvCrossoverFilterType.Bessel6: return Strings.IdCrossoverTypeBessel6th;
			case AdvCrossoverFilterType.Bessel8: return Strings.IdCrossoverTypeBessel8th;
			case AdvCrossoverFilterType.Butterworth1: return Strings.IdCrossoverTypeButterworth1st;
			case AdvCrossoverFilterType.Butterworth2: return Strings.IdCrossoverTypeButterworth2nd;
			case AdvCrossoverFilterType.Butterworth3: return Strings.IdCrossoverTypeButterworth3rd;
			case AdvCrossoverFilterType.Butterworth4: return Strings.IdCrossoverTypeButterworth4th;
			case AdvCrossoverFilterType.Butterworth5: return Strings.IdCrossoverTypeButterworth5th;
			case AdvCrossoverFilterType.Butterworth6: return Strings.IdCrossoverTypeButterworth6th;
			case AdvCrossoverFilterType.Butterworth7: return Strings.IdCrossoverTypeButterworth7th;
			case AdvCrossoverFilterType.Butterworth8: return Strings.IdCrossoverTypeButterworth8th;
			case AdvCrossoverFilterType.LinkwitzRiley2: return Strings.IdCrossoverTypeLinkwitzRiley2nd;
			case AdvCrossoverFilterType.LinkwitzRiley4: return Strings.IdCrossoverTypeLinkwitzRiley4th;
			case AdvCrossoverFilterType.LinkwitzRiley6: return Strings.IdCrossoverTypeLinkwitzRiley6th;
			case AdvCrossoverFilterType.LinkwitzRiley8: return Strings.IdCrossoverTypeLinkwitzRiley8th;
			}
			// Any AdvCrossoverFilterType value outside the seventeen cases gives an empty string.
			return string.Empty;
		}

		//--------------------------------------------------------------------
		public static string[] GetUsedAdvCrossoverTypes() {
			// Seventeen entries in the same grouping as GetUsedCrossoverTypes with fifth to eighth
			// orders added, so positions differ between the two lists: index 4 is Bessel2 there
			// but Butterworth5 here, and an index taken from one list must not be used in the
			// other.
			var c = new List<string>(new string[]{
					ConvertAdvCrossoverTypeToString(AdvCrossoverFilterType.Butterworth1),
					ConvertAdvCrossoverTypeToString(AdvCrossoverFilterType.Butterworth2),
					ConvertAdvCrossoverTypeToString(AdvCrossoverFilterType.Butterworth3),
					ConvertAdvCrossoverTypeToString(AdvCrossoverFilterType.Butterworth4),
					ConvertAdvCrossoverTypeToString(AdvCrossoverFilterType.Butterworth5),
					ConvertAdvCrossoverTypeToString(AdvCrossoverFilterType.Butterworth6),
					ConvertAdvCrossoverTypeToString(AdvCrossoverFilterType.Butterworth7),
					ConvertAdvCrossoverTypeToString(AdvCrossoverFilterType.Butterworth8),
					ConvertAdvCrossoverTypeToString(AdvCrossoverFilterType.Bessel2),
					ConvertAdvCrossoverTypeToString(AdvCrossoverFilterType.Bessel3),
					ConvertAdvCrossoverTypeToString(AdvCrossoverFilterType.Bessel4),
					ConvertAdvCrossoverTypeToString(AdvCrossoverFilterType.Bessel6),
					ConvertAdvCrossoverTypeToString(AdvCrossoverFilterType.Bessel8),
					ConvertAdvCrossoverTypeToString(AdvCrossoverFilterType.LinkwitzRiley2),
					ConvertAdvCrossoverTypeToString(AdvCrossoverFilterType.LinkwitzRiley4),
					ConvertAdvCrossoverTypeToString(AdvCrossoverFilterType.LinkwitzRiley6),
					ConvertAdvCrossoverTypeToString(AdvCrossoverFilterType.LinkwitzRiley8)
			});
			// A new array per call, so changing it leaves later results unchanged.
			return c.ToArray();			
		}
	}
}
