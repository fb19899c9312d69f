/*
 * Holds the program's current length, force, mass, angle, stress and moment units in shared static
 * fields, and converts values between those units and SI (metre, newton, kilogram, radian, pascal,
 * newton-metre). The label properties and the UnitStrg-style methods turn the current units into
 * text suffixes, and UnitStrg(string) switches one current unit from a short text token. ToSI and
 * FromSI take up to three dimension/power pairs and pass the value through the matching
 * per-dimension converter for each pair. Each of those converters reads one factor from a Convert
 * table and raises it to the power. Every conversion reads the static fields at call time, so the
 * current units must be set before converting; ForcePerAreaToSI and ForcePerAreaFromSI swap in
 * their own units for one call and then put the old ones back.
 */
using System;

namespace Istinat.Optim.Services
{
    /// <summary>
    /// Every member is static, so the current units are shared by all code in the process that uses
    /// this class, and a change made in one place shows up in every later label and conversion.
    /// </summary>
    internal class Units
    {
        #region " Design parameters "

        /// <summary>
        /// Current length unit, read at call time by LengthToMeter, MeterToLength and every length
        /// label. With the default meter, length conversions multiply by 1 until UnitStrg or a
        /// direct assignment changes it.
        /// </summary>
        public static LengthEnum l = LengthEnum.meter;
        /// <summary>
        /// Current force unit, read by ForceToNewton, NewtonToForce and the force labels. With the
        /// default kiloNewton, ToSI with Force turns 5 into 5000 (newtons).
        /// </summary>
        public static ForceEnum f = ForceEnum.kiloNewton;
		/// <summary>
		/// Current mass unit, read by MassToKilogram, KilogramToMass and the mass labels. UnitStrg
		/// has no mass token, so only a direct assignment changes it.
		/// </summary>
		public static MassEnum m = MassEnum.kilogram;
        /// <summary>
        /// Current angle unit. With the default degree, AngleToRadian multiplies by the
        /// degree-to-radian factor, while radian would make angle conversions multiply by 1.
        /// </summary>
        public static AngleEnum angle = AngleEnum.degree;
        /// <summary>
        /// Current stress unit, read only by StressToPascal and PascalToStress, since DimensionEnum
        /// has no stress member. With the default MPa, 250 becomes 2.5e8 Pa.
        /// </summary>
        public static StressEnum stress = StressEnum.StressMpascal;
        /// <summary>
        /// Current moment unit, read only by MomentToNewtonMeter and NewtonMeterToMoment. The
        /// default NewtonMeter makes both of them multiply by 1.
        /// </summary>
        public static MomentEnum moment = MomentEnum.NewtonMeter;

        /// <summary>
        /// Prefix for every label below, so a label can be appended straight after a number: under
        /// the defaults, "12" + Forcein gives "12 kN".
        /// </summary>
        public static string Space = " ";

        /// <summary>
        /// Length label using the style-0 symbol, " m" under the defaults. It throws whenever
        /// LengthUnitStrg throws for the current l.
        /// </summary>
        public static string ElementInTxt
        {
            get
            {
                return Space + LengthUnitStrg(l);
            }
        }
        /// <summary>
        /// Area label, the length symbol followed by a superscript two: " m²" under the defaults.
        /// </summary>
        public static string ElementInTxt1
        {
            get
            {
                return Space + LengthUnitStrg(l) + "²";
            }
        }
        /// <summary>
        /// Volume label with a superscript three: " m³" under the defaults.
        /// </summary>
        public static string ElementInTxt3
        {
            get
            {
                return Space + LengthUnitStrg(l) + "³";
            }
        }
        /// <summary>
        /// Force label, " kN" under the defaults. It throws when f is a force that ForceUnitStrg
        /// does not handle.
        /// </summary>
        public static string Forcein
        {
            get
            {
                return Space + ForceUnitStrg(f);
            }
        }
        /// <summary>
        /// Mass label, " kg" under the defaults. It throws when m is pound, because MassUnitStrg
        /// handles only kilogram and ton.
        /// </summary>
        public static string Massin
        {
            get
            {
                return Space + MassUnitStrg(m);
            }
        }
        /// <summary>
        /// Force-times-length label. The two symbols are joined with no separator, so the defaults
        /// give " kNm".
        /// </summary>
        public static string ElementInForceIn
        {
            get
            {
                return Space + ForceUnitStrg(f) + LengthUnitStrg(l);
            }
        }
        /// <summary>
        /// Force-per-length label, " kN/m" under the defaults.
        /// </summary>
        public static string ElementInForceInsl
        {
            get
            {
                return Space + ForceUnitStrg(f) + "/" + LengthUnitStrg(l);
            }
        }
        /// <summary>
        /// Force-per-area label, " kN/m²" under the defaults, matching the Length power -2 used by
        /// ForcePerAreaToSI.
        /// </summary>
        public static string ForceInElementIn2
        {
            get
            {
                return Space + ForceUnitStrg(f) + "/" + LengthUnitStrg(l) + "²";
            }
        }
        /// <summary>
        /// Force-per-volume label, " kN/m³" under the defaults.
        /// </summary>
        public static string ForceInElementIn3
        {
            get
            {
                return Space + ForceUnitStrg(f) + "/" + LengthUnitStrg(l) + "³";
            }
        }
        /// <summary>
        /// Mass-per-volume label, " kg/m³" under the defaults.
        /// </summary>
        public static string MassInElementIn3
        {
            get
            {
                return Space + MassUnitStrg(m) + "/" + LengthUnitStrg(l) + "³";
            }
        }
        /// <summary>
        /// Angle label. AngleUnitStrg with style 0 returns the symbol, so the default degree gives
        /// " °" and radian gives " r".
        /// </summary>
        public static string AngleIn
        {
            get
            {
                return Space + AngleUnitStrg(angle);
            }
        }
        #endregion

        /// <summary>
        /// mm is 0 and meter is 1, and the later members number on from there (cm 2, feet 3, inch
        /// 4). A default-initialised LengthEnum is therefore mm, not meter, and reordering the
        /// members would change these stored numbers.
        /// </summary>
        public enum LengthEnum
        {
            mm = 0,
            meter = 1,
            cm,
            feet,
            inch
        }
        /// <summary>
        /// Newton is 0 and the rest number on from it, up to Kip at 5. The conversions and the
        /// force labels handle these members differently, as noted at each method.
        /// </summary>
        public enum ForceEnum
        {
            #region " واحدهای نیرو "
            Newton = 0,
            kiloNewton,
            TonForce,
            KilogramForce,
            PoundForce,
            Kip
            #endregion
        }
		/// <summary>
		/// kilogram is 0, ton 1 and pound 2. MassConvert handles all three, while MassUnitStrg
		/// covers only kilogram and ton.
		/// </summary>
		public enum MassEnum
		{
			#region "واحد های جرم "
			kilogram = 0,
			ton,
			pound
			#endregion
		}
        /// <summary>
        /// degree is 0, so a default-initialised AngleEnum means degrees.
        /// </summary>
        public enum AngleEnum
        {
            degree = 0,
            radian
        }
        /// <summary>
        /// StressConvert treats StressPascal and StressNewtonSquareMeter as the same unit, and
        /// StressPsi and StressLbSquareInch as the same unit, through shared case labels.
        /// </summary>
        public enum StressEnum
        {
            StressPascal = 0,
            StressMpascal,
            StressGpascal,
            StressNewtonSquareMeter,
            StressPsi,
            StressKsi,
            StressLbSquareInch,
            StressPsf
        }
        /// <summary>
        /// MomentConvert gives NewtonMeter and Joule the same case labels, so converting between
        /// them returns the value unchanged.
        /// </summary>
        public enum MomentEnum
        {
            NewtonMeter = 0,
            Joule,
            DyneCentimeter,
            PoundForceFoot
        }
        /// <summary>
        /// Chooses which converter ToSI and FromSI apply to one slot. None leaves the value
        /// untouched, which is how the shorter overloads fill unused slots. Stress and moment have
        /// no member here and are converted only through their own methods.
        /// </summary>
        public enum DimensionEnum
        {
            None = 0,
            Length,
            Force,
            Mass,
            Angle
        }

        /// <summary>
        /// Uses style 0, so the result is the short symbol, such as "m" or "cm".
        /// </summary>
        public static string LengthUnitStrg(LengthEnum LengthUnit)
        {
            return LengthUnitStrg(LengthUnit, 0);
        }
        public static string ForceUnitStrg(ForceEnum ForceUnit)
        {
            return ForceUnitStrg(ForceUnit, 0);
        }
        public static string MassUnitStrg(MassEnum MassUnit)
        {
            return MassUnitStrg(MassUnit, 0);
        }
        public static string AngleUnitStrg(AngleEnum AngleUnit)
        {
            return AngleUnitStrg(AngleUnit, 0);
        }
        /// <summary>
        /// Styles 1 and 2 return text held in Istinat.Dil. Any other style, including 0 and
        /// negative numbers, returns the bare symbol: "°" for degree and "r" for radian. An
        /// AngleEnum value outside the two members throws ArgumentException.
        /// </summary>
        public static string AngleUnitStrg(AngleEnum AngleUnit, int Style)
        {
            #region " عنوان واحدها "

            switch (AngleUnit)
            {
                case AngleEnum.degree:
                    {
                        switch (Style)
                        {
                            case 1:
                                {
                                    return Istinat.Dil.degree;
                                }
                            case 2:
                                {
                                    return Istinat.Dil.Degree1;
                                }
                            default:
                                {
                                    return "°";
                                }
                        }
                    }
                case AngleEnum.radian:
                    {
                        switch (Style)
                        {
                            case 1:
                                {
                                    return Istinat.Dil.radian;
                                }
                            case 2:
                                {
                                    return Istinat.Dil.Radian1;
                                }
                            default:
                                {
                                    return "r";
                                }
                        }
                    }
                default:
                    {
                        throw new ArgumentException();
                    }
            }
            #endregion
        }
        /// <summary>
        /// Style 1 gives a lowercase name, style 2 a capitalised name, and any other style the
        /// symbol; the TonForce names come from Istinat.Dil. Only Newton, kiloNewton and TonForce
        /// have cases, so KilogramForce, PoundForce and Kip reach the default and throw
        /// ArgumentException. Every force label therefore throws while f holds one of those three.
        /// </summary>
        public static string ForceUnitStrg(ForceEnum ForceUnit, int Style)
        {
            #region " عنوان واحدها "

            switch (ForceUnit)
            {
                case ForceEnum.Newton:
                    {
                        switch (Style)
                        {
                            case 1:
                                {
                                    return "newton";

                                }

                            case 2:
                                {
                                    return "Newton";

                                }

                            default:
                                {

                                    return "N";
                                }

                        }
                    }
                case ForceEnum.kiloNewton:
                    {
                        switch (Style)
                        {
                            case 1:
                                {
                                    return "kilonewton";

                                }

                            case 2:
                                {
                                    return "KiloNewton";

                                }

                            default:
                                {

                                    return "kN";
                                }

                        }

                    }
                case ForceEnum.TonForce:
                    {
                        switch (Style)
                        {
                            case 1:
                                {
                                    return Istinat.Dil.tonforce;

                                }

                            case 2:
                                {
                                    return Istinat.Dil.TonForce1;

                                }

                            default:
                                {

                                    return "tf";
                                }

                        }
                    }
                default:
                    {
                        throw new ArgumentException();
                    }
            }
            #endregion
        }
		/// <summary>
		/// Same style scheme as the other label methods: 1 gives a lowercase name, 2 a capitalised
		/// name, and anything else the symbol. pound has no case and throws ArgumentException, so
		/// Massin and MassInElementIn3 throw while m is pound.
		/// </summary>
		public static string MassUnitStrg(MassEnum MassUnit, int Style)
		{
			#region " عنوان واحدها "

			switch (MassUnit)
			{
				case MassEnum.kilogram:
					{
						switch (Style)
						{
							case 1:
								{
									return "kilogram";

								}

							case 2:
								{
									return "Kilogram";

								}

							default:
								{

									return "kg";
								}

						}
					}
				case MassEnum.ton:
					{
						switch (Style)
						{
							case 1:
								{
									return "ton";

								}

							case 2:
								{
									return "Ton";

								}

							default:
								{

									return "t";
								}

						}

					}
				
				default:
					{
						throw new ArgumentException();
					}
			}
			#endregion
		}
		/// <summary>
		/// Only meter, cm and feet have cases; styles 1 and 2 for meter and cm read from
		/// Istinat.Dil. mm and inch fall to the default and throw ArgumentException, so every
		/// length label throws while l is mm or inch, even though LengthConvert supports both.
		/// </summary>
		public static string LengthUnitStrg(LengthEnum LengthUnit, int Style)
        {
            #region " عنوان واحدها "

            switch (LengthUnit)
            {
                case LengthEnum.meter:
                {
                    switch (Style)
                        {
                        case 1:
                            {
                                return Istinat.Dil.meter;
                                
                            }

                        case 2:
                            {
                                return Istinat.Dil.Meter1;

                            }

                        default:
                            {

                                return "m";
                            }

                    }
                }
                case LengthEnum.cm:
                {
                        switch (Style)
                        {
                            case 1:
                                {
                                    return Istinat.Dil.centimeter;

                                }

                            case 2:
                                {
                                    return Istinat.Dil.CentiMeter1;

                                }

                            default:
                                {

                                    return "cm";
                                }

                        }
                    }
                case LengthEnum.feet:
                {
                        switch (Style)
                        {
                            case 1:
                                {
                                    return "foot";

                                }

                            case 2:
                                {
                                    return "Foot";

                                }

                            default:
                                {

                                    return "ft";
                                }

                        }
                    }
                default:
                {
                    throw new ArgumentException();
                }
            }
            #endregion
        }
        /// <summary>
        /// Sets exactly one current unit per call, leaving the others untouched, so changing both
        /// length and force takes two calls. The string switch compares ordinally and is
        /// case-sensitive, so "M" or "meter" matches nothing. Any other token, and null as well,
        /// reaches the default and throws NotImplementedException.
        /// </summary>
        public static void UnitStrg(string Unit)
        {
            #region " عنوان واحدها "
            
            switch (Unit)
            {
                // The length tokens are the word "feet" and the symbols "m" and "cm"; mm and inch
                // have no token.
                case ("feet"):                    
                    {
                        l = LengthEnum.feet;

                        break;
                    }
                case ("m"):
                    {
                        l = LengthEnum.meter;

                        break;
                    }
                case ("cm"):
                    {
                        l = LengthEnum.cm;

                        break;
                    }
                // The force tokens are "N", "kN" and "TonF". The remaining ForceEnum members can
                // only be set by a direct assignment to f.
                case ("N"):
                    {
                        f = ForceEnum.Newton;

                        break;
                    }
                case ("kN"):
                    {
                        f = ForceEnum.kiloNewton;

                        break;
                    }
                case ("TonF"):
                    {
                        f = ForceEnum.TonForce;

                        break;
                    }
                // The angle tokens are "Deg" and "Rad", which set angle to degree and radian.
                case ("Deg"):
                    {
                        angle = AngleEnum.degree;

                        break;
                    }
                case ("Rad"):
                    {
                        angle = AngleEnum.radian;

                        break;
                    }
                
                default:
                    {
                        throw new NotImplementedException();
                    }
            }

            #endregion
        }

        /// <summary>
        /// Single dimension at power 1, routed through the overload that takes an explicit power.
        /// </summary>
        public static double ToSI(double x, DimensionEnum first)
        {
            return ToSI(x, first, 1);
        }
        /// <summary>
        /// Two dimensions, each at power 1, as for force times length. With the defaults, 2 kN·m
        /// becomes 2 × 1000 × 1 = 2000 N·m.
        /// </summary>
        public static double ToSI(double x, DimensionEnum first, DimensionEnum second)
        {
            return ToSI(x, first, 1, second, 1);
        }
        /// <summary>
        /// First dimension at power 1 and the second at the given power. For example, Force with
        /// Length at -2 converts a force per area.
        /// </summary>
        public static double ToSI(double x, DimensionEnum first, DimensionEnum second, int secondPower)
        {
            return ToSI(x, first, 1, second, secondPower);
        }
        /// <summary>
        /// Converts a force-per-area value given in forceUnit and lengthUnit to N/m², whatever f
        /// and l currently hold. Example with kiloNewton and feet: ForceToNewton multiplies 1 by
        /// 1000, then LengthToMeter multiplies by 0.3048 to the power -2 (about 10.7639), giving
        /// about 10763.9.
        /// </summary>
        public static double ForcePerAreaToSI(double x, ForceEnum forceUnit, LengthEnum lengthUnit, int index)
        {
            // f and l are saved here and restored after the call, so the caller's current units
            // are the same on return as before.
            ForceEnum oldForce = f;
            f = forceUnit;
            LengthEnum oldLength = l;
            l = lengthUnit;
            // Power -2 divides by the square of the length-to-metre factor, which turns "per unit
            // area" into "per square metre".
            double rout = ToSI(x, DimensionEnum.Force, DimensionEnum.Length, -2);
            l = oldLength;
            f = oldForce;
            return rout;
        }
        /// <summary>
        /// A single dimension at any power, with the other two slots set to None.
        /// </summary>
        public static double ToSI(double x, DimensionEnum first, int firstPower)
        {
            return ToSI(x, first, firstPower, DimensionEnum.None, 0, DimensionEnum.None, 0);
        }
        public static double ToSI(double x, DimensionEnum first, int firstPower, DimensionEnum second, int secondPower)
        {
            return ToSI(x, first, firstPower, second, secondPower, DimensionEnum.None, 0);
        }
        /// <summary>
        /// Starts from x and applies each slot in turn; each converter multiplies by its factor
        /// raised to that slot's power. Since every step is a multiplication, the slot order does
        /// not change the result beyond rounding, and a repeated dimension adds its powers:
        /// (Length, 1, Length, 1) equals (Length, 2). A DimensionEnum value outside the declared
        /// members throws NotImplementedException.
        /// </summary>
        public static double ToSI(double x, DimensionEnum first, int firstPower, DimensionEnum second, int secondPower, DimensionEnum third, int thirdPower)
        {
            // Running value, passed from one slot to the next.
            double ReturnValue = x;

            switch (first)
            {
                case DimensionEnum.None: break;
                case DimensionEnum.Length: ReturnValue = LengthToMeter(ReturnValue, firstPower); break;
                case DimensionEnum.Force: ReturnValue = ForceToNewton(ReturnValue, firstPower); break;
                case DimensionEnum.Mass: ReturnValue = MassToKilogram(ReturnValue, firstPower); break;
                case DimensionEnum.Angle: ReturnValue = AngleToRadian(ReturnValue, firstPower); break;
                default: throw new NotImplementedException();
            }

            switch (second)
            {
                case DimensionEnum.None: break;
                case DimensionEnum.Length: ReturnValue = LengthToMeter(ReturnValue, secondPower); break;
                case DimensionEnum.Force: ReturnValue = ForceToNewton(ReturnValue, secondPower); break;
                case DimensionEnum.Mass: ReturnValue = MassToKilogram(ReturnValue, secondPower); break;
                case DimensionEnum.Angle: ReturnValue = AngleToRadian(ReturnValue, secondPower); break;
                default: throw new NotImplementedException();
            }

            switch (third)
            {
                case DimensionEnum.None: break;
                case DimensionEnum.Length: ReturnValue = LengthToMeter(ReturnValue, thirdPower); break;
                case DimensionEnum.Force: ReturnValue = ForceToNewton(ReturnValue, thirdPower); break;
                case DimensionEnum.Mass: ReturnValue = MassToKilogram(ReturnValue, thirdPower); break;
                case DimensionEnum.Angle: ReturnValue = AngleToRadian(ReturnValue, thirdPower); break;
                default: throw new NotImplementedException();
            }

            return ReturnValue;
        }

        /// <summary>
        /// The second dimension gets power 1 and the third slot is None.
        /// </summary>
        public static double FromSI(double x, DimensionEnum first, int firstPower, DimensionEnum second)
        {
            return FromSI(x, first, firstPower, second, 1, DimensionEnum.None, 0);
        }
        /// <summary>
        /// The first dimension gets power 1; this is the counterpart of the matching ToSI overload
        /// and the one ForcePerAreaFromSI calls.
        /// </summary>
        public static double FromSI(double x, DimensionEnum first, DimensionEnum second, int secondPower)
        {
            return FromSI(x, first, 1, second, secondPower, DimensionEnum.None, 0);
        }
        /// <summary>
        /// Reverses ForcePerAreaToSI with the same temporary swap of f and l. With kiloNewton and
        /// feet, 10763.9 N/m² times 0.001 gives 10.7639, which is then divided by the square of
        /// 3.28083 (about 10.7638). The result is about 1.00001 rather than exactly 1, because the
        /// feet↔meter factors in LengthConvert are separate literals.
        /// </summary>
        public static double ForcePerAreaFromSI(double x, ForceEnum forceUnit, LengthEnum lengthUnit, int index)
        {
            ForceEnum oldForce = f;
            f = forceUnit;
            LengthEnum oldLength = l;
            l = lengthUnit;
            double rout = FromSI(x, DimensionEnum.Force, DimensionEnum.Length, -2);
            l = oldLength;
            f = oldForce;
            return rout;
        }
        /// <summary>
        /// Both dimensions at power 1.
        /// </summary>
        public static double FromSI(double x, DimensionEnum first, DimensionEnum second)
        {
            return FromSI(x, first, 1, second, 1, DimensionEnum.None, 0);
        }
        /// <summary>
        /// One dimension at power 1.
        /// </summary>
        public static double FromSI(double x, DimensionEnum first)
        {
            return FromSI(x, first, 1, DimensionEnum.None, 0, DimensionEnum.None, 0);
        }
        /// <summary>
        /// One dimension at the given power.
        /// </summary>
        public static double FromSI(double x, DimensionEnum first, int firstPower)
        {
            return FromSI(x, first, firstPower, DimensionEnum.None, 0, DimensionEnum.None, 0);
        }
        /// <summary>
        /// Two dimensions with explicit powers; the third slot is None.
        /// </summary>
        public static double FromSI(double x, DimensionEnum first, int firstPower, DimensionEnum second, int secondPower)
        {
            return FromSI(x, first, firstPower, second, secondPower, DimensionEnum.None, 0);
        }
        /// <summary>
        /// Mirrors ToSI, but each converter uses the SI-to-current factor instead. To undo ToSI(x,
        /// Force, 1, Length, -2), pass the same dimension/power pairs here; negating the powers
        /// would apply the factors twice.
        /// </summary>
        public static double FromSI(double x, DimensionEnum first, int firstPower, DimensionEnum second, int secondPower, DimensionEnum third, int thirdPower)
        {
            double ReturnValue = x;

            switch (first)
            {
                case DimensionEnum.None: break;
                case DimensionEnum.Length: ReturnValue = MeterToLength(ReturnValue, firstPower); break;
                case DimensionEnum.Force: ReturnValue = NewtonToForce(ReturnValue, firstPower); break;
                case DimensionEnum.Mass: ReturnValue = KilogramToMass(ReturnValue, firstPower); break;
                case DimensionEnum.Angle: ReturnValue = RadianToAngle(ReturnValue, firstPower); break;
                default: throw new NotImplementedException();
            }

            switch (second)
            {
                case DimensionEnum.None: break;
                case DimensionEnum.Length: ReturnValue = MeterToLength(ReturnValue, secondPower); break;
                case DimensionEnum.Force: ReturnValue = NewtonToForce(ReturnValue, secondPower); break;
                case DimensionEnum.Mass: ReturnValue = KilogramToMass(ReturnValue, secondPower); break;
                case DimensionEnum.Angle: ReturnValue = RadianToAngle(ReturnValue, secondPower); break;
                default: throw new NotImplementedException();
            }

            switch (third)
            {
                case DimensionEnum.None: break;
                case DimensionEnum.Length: ReturnValue = MeterToLength(ReturnValue, thirdPower); break;
                case DimensionEnum.Force: ReturnValue = NewtonToForce(ReturnValue, thirdPower); break;
                case DimensionEnum.Mass: ReturnValue = KilogramToMass(ReturnValue, thirdPower); break;
                case DimensionEnum.Angle: ReturnValue = RadianToAngle(ReturnValue, thirdPower); break;
                default: throw new NotImplementedException();
            }

            return ReturnValue;
        }

        /// <summary>
        /// Power 1, for a plain length.
        /// </summary>
        public static double LengthToMeter(double x)
        {
            return LengthToMeter(x, 1);
        }
        /// <summary>
        /// Coefficient is the exponent applied to the one-unit factor. With l = cm the factor is
        /// 0.01: Coefficient 2 turns cm² into m² (× 1e-4), and -1 turns a per-cm value into a per-m
        /// value (5 becomes 500). A Coefficient of 0 returns x unchanged.
        /// </summary>
        public static double LengthToMeter(double x, int Coefficient)
        {
            // Converting one unit of l gives the metres-per-unit factor, which Math.Pow then
            // raises.
            double a = LengthConvert(1, l, LengthEnum.meter);

            return x * (Math.Pow(a, Coefficient));
        }
        /// <summary>
        /// A two-level table: the outer switch picks the source unit and the inner switch the
        /// target, and the result is x times that entry. Each entry is its own literal, so opposite
        /// directions are not exact reciprocals: meter→feet 3.28083 times feet→meter 0.3048 is
        /// 0.999996984. Same-unit entries return x unchanged.
        /// </summary>
        public static double LengthConvert(double x, LengthEnum a, LengthEnum b)
        {
            double ReturnValue;
            // The initial 0 is never returned: every path through the switches either assigns a
            // value or throws.
            ReturnValue = 0;

            switch (a)
            {
                case LengthEnum.mm:
                    switch (b)
                    {
                        case LengthEnum.mm: ReturnValue = x; break;
                        case LengthEnum.meter: ReturnValue = x * 0.001; break;
                        case LengthEnum.cm: ReturnValue = x * 0.1; break;
                        case LengthEnum.feet: ReturnValue = x * 0.00328083; break;
                        case LengthEnum.inch: ReturnValue = x * 0.03936996; break;
                        default: throw new NotImplementedException();
                    }
                    break;
                case LengthEnum.meter:
                    switch (b)
                    {
                        case LengthEnum.mm: ReturnValue = x * 1000; break;
                        case LengthEnum.meter: ReturnValue = x; break;
                        case LengthEnum.cm: ReturnValue = x * 100; break;
                        case LengthEnum.feet: ReturnValue = x * 3.28083; break;
                        case LengthEnum.inch: ReturnValue = x * 39.36996; break;
                        default: throw new NotImplementedException();
                    }
                    break;
                case LengthEnum.cm:
                    switch (b)
                    {
                        case LengthEnum.mm: ReturnValue = x * 10; break;
                        case LengthEnum.meter: ReturnValue = x * 0.01; break;
                        case LengthEnum.cm: ReturnValue = x; break;
                        case LengthEnum.feet: ReturnValue = x * 0.0328083; break;
                        case LengthEnum.inch: ReturnValue = x * 0.3936996; break;
                        default: throw new NotImplementedException();
                    }
                    break;
                case LengthEnum.feet:
                    switch (b)
                    {
                        // The feet row uses the exact definitions 0.3048 m and 12 inches per foot.
                        case LengthEnum.mm: ReturnValue = x * 304.8; break;
                        case LengthEnum.meter: ReturnValue = x * 0.3048; break;
                        case LengthEnum.cm: ReturnValue = x * 30.48; break;
                        case LengthEnum.feet: ReturnValue = x; break;
                        case LengthEnum.inch: ReturnValue = x * 12; break;
                        default: throw new NotImplementedException();
                    }
                    break;
                case LengthEnum.inch:
                    switch (b)
                    {
                        case LengthEnum.mm: ReturnValue = x * 25.4; break;
                        case LengthEnum.meter: ReturnValue = x * 0.0254; break;
                        case LengthEnum.cm: ReturnValue = x * 2.54; break;
                        case LengthEnum.feet: ReturnValue = x * 0.08333333; break;
                        case LengthEnum.inch: ReturnValue = x; break;
                        default: throw new NotImplementedException();
                    }
                    break;
                default:
                    {
                        throw new NotImplementedException();
                    }
            }

            return ReturnValue;
        }
        /// <summary>
        /// Power 1, for a plain length.
        /// </summary>
        public static double MeterToLength(double x)
        {
            return MeterToLength(x, 1);
        }
        /// <summary>
        /// Uses the meter row of LengthConvert to get the current-units-per-metre factor. With l =
        /// feet that factor is 3.28083, so 2 m becomes 6.56166.
        /// </summary>
        public static double MeterToLength(double x, int Coefficient)
        {
            double a = LengthConvert(1, LengthEnum.meter, l);

            return x * (Math.Pow(a, Coefficient));
        }

        /// <summary>
        /// Power 1, for a plain force.
        /// </summary>
        public static double ForceToNewton(double x)
        {
            return ForceToNewton(x, 1);
        }
        /// <summary>
        /// Takes the newtons-per-unit factor for f and raises it to Coefficient. For KilogramForce
        /// that factor is the shared constant Genel.Bir.g981; for TonForce it is the literal
        /// 9806.65.
        /// </summary>
        public static double ForceToNewton(double x, int Coefficient)
        {
            double a = ForceConvert(1, f, ForceEnum.Newton);

            return x * (Math.Pow(a, Coefficient));
        }
        /// <summary>
        /// Same row/column table scheme as LengthConvert. Two entries use the shared constant
        /// Genel.Bir.g981 instead of a literal: TonForce→kiloNewton and KilogramForce→Newton.
        /// Changing that constant affects only those two conversions. The initial 0 is never
        /// returned, because every path assigns a value or throws.
        /// </summary>
        public static double ForceConvert(double x, ForceEnum a, ForceEnum b)
        {
            #region " تبدیل واحد نیرو "
            double ReturnValue;
            ReturnValue = 0;

            switch (a)
            {
                case ForceEnum.Newton:
                    switch (b)
                    {
                        case ForceEnum.Newton: ReturnValue = x; break;
                        case ForceEnum.kiloNewton: ReturnValue = x * 0.001; break;
                        case ForceEnum.TonForce: ReturnValue = x * 0.0001019716; break;
                        case ForceEnum.KilogramForce: ReturnValue = x * 0.1019716; break;
                        case ForceEnum.PoundForce: ReturnValue = x * 0.2248089; break;
                        case ForceEnum.Kip: ReturnValue = x * 0.0002248089; break;
                        default: throw new NotImplementedException();
                    }
                    break;
                case ForceEnum.kiloNewton:
                    switch (b)
                    {
                        case ForceEnum.Newton: ReturnValue = x * 1000; break;
                        case ForceEnum.kiloNewton: ReturnValue = x; break;
                        case ForceEnum.TonForce: ReturnValue = x * 0.1019716; break;
                        case ForceEnum.KilogramForce: ReturnValue = x * 101.9716; break;
                        case ForceEnum.PoundForce: ReturnValue = x * 224.8089; break;
                        case ForceEnum.Kip: ReturnValue = x * 0.2248089; break;
                        default: throw new NotImplementedException();
                    }
                    break;
                case ForceEnum.TonForce:
                    switch (b)
                    {
                        case ForceEnum.Newton: ReturnValue = x * 9806.65; break;
                        case ForceEnum.kiloNewton: ReturnValue = x * Genel.Bir.g981; break;
                        case ForceEnum.TonForce: ReturnValue = x; break;
                        case ForceEnum.KilogramForce: ReturnValue = x * 1000; break;
                        case ForceEnum.PoundForce: ReturnValue = x * 2204.623; break;
                        case ForceEnum.Kip: ReturnValue = x * 2.204623; break;
                        default: throw new NotImplementedException();
                    }
                    break;
                case ForceEnum.KilogramForce:
                    switch (b)
                    {
                        case ForceEnum.Newton: ReturnValue = x * Genel.Bir.g981; break;
                        case ForceEnum.kiloNewton: ReturnValue = x * 0.00980665; break;
                        case ForceEnum.TonForce: ReturnValue = x * 0.001; break;
                        case ForceEnum.KilogramForce: ReturnValue = x; break;
                        case ForceEnum.PoundForce: ReturnValue = x * 2.204623; break;
                        case ForceEnum.Kip: ReturnValue = x * 0.002204623; break;
                        default: throw new NotImplementedException();
                    }
                    break;
                case ForceEnum.PoundForce:
                    switch (b)
                    {
                        case ForceEnum.Newton: ReturnValue = x * 4.448222; break;
                        case ForceEnum.kiloNewton: ReturnValue = x * 0.004448222; break;
                        case ForceEnum.TonForce: ReturnValue = x * 0.0004535924; break;
                        case ForceEnum.KilogramForce: ReturnValue = x * 0.4535924; break;
                        case ForceEnum.PoundForce: ReturnValue = x; break;
                        case ForceEnum.Kip: ReturnValue = x * 0.001; break;
                        default: throw new NotImplementedException();
                    }
                    break;
                case ForceEnum.Kip:
                    switch (b)
                    {
                        case ForceEnum.Newton: ReturnValue = x * 4448.222; break;
                        case ForceEnum.kiloNewton: ReturnValue = x * 4.448222; break;
                        case ForceEnum.TonForce: ReturnValue = x * 0.4535924; break;
                        case ForceEnum.KilogramForce: ReturnValue = x * 453.5924; break;
                        case ForceEnum.PoundForce: ReturnValue = x * 1000; break;
                        case ForceEnum.Kip: ReturnValue = x; break;
                        default: throw new NotImplementedException();
                    }
                    break;
                default:
                    {
                        throw new NotImplementedException();
                    }
            }

            return ReturnValue;

            #endregion
        }
        /// <summary>
        /// Power 1, for a plain force.
        /// </summary>
        public static double NewtonToForce(double x)
        {
            return NewtonToForce(x, 1);
        }
        /// <summary>
        /// Takes the current-units-per-newton factor from the Newton row. With the default
        /// kiloNewton, 1500 N becomes 1.5.
        /// </summary>
        public static double NewtonToForce(double x, int Coefficient)
        {
            double a = ForceConvert(1, ForceEnum.Newton, f);

            return x * (Math.Pow(a, Coefficient));
        }

        /// <summary>
        /// Power 1, for a plain mass.
        /// </summary>
        public static double MassToKilogram(double x)
        {
            return MassToKilogram(x, 1);
        }
        /// <summary>
        /// Takes the kilograms-per-unit factor for m. With m = ton, 3 becomes 3000.
        /// </summary>
        public static double MassToKilogram(double x, int Coefficient)
        {
            double a = MassConvert(1, m, MassEnum.kilogram);

            return x * (Math.Pow(a, Coefficient));
        }
        /// <summary>
        /// Power 1, for a plain mass.
        /// </summary>
        public static double KilogramToMass(double x)
        {
            return KilogramToMass(x, 1);
        }
        /// <summary>
        /// Takes the current-units-per-kilogram factor. With m = pound, 1 kg becomes 2.20462.
        /// </summary>
        public static double KilogramToMass(double x, int Coefficient)
        {
            double a = MassConvert(1, MassEnum.kilogram, m);

            return x * (Math.Pow(a, Coefficient));
        }
        /// <summary>
        /// Same row/column scheme as the other Convert methods; ton→ton multiplies by 1 explicitly.
        /// kilogram→pound (2.20462) and pound→kilogram (0.4535924) are separate literals, so a
        /// round trip returns about 0.999999 of x.
        /// </summary>
        public static double MassConvert(double x, MassEnum a, MassEnum b)
        {
            double OneMass;
            // Holds the converted value for any x. It is assigned on every path that does not
            // throw.
            OneMass = 0;

            switch (a)
            {
                case MassEnum.kilogram:
                    {
                        switch (b)
                        {
                            case MassEnum.kilogram:
                                {
                                    OneMass = x;
                                    break;
                                }
                            case MassEnum.ton:
                                {
                                    OneMass = x * 0.001;
                                    break;
                                }
                            case MassEnum.pound:
                                {
                                    OneMass = x * 2.20462;
                                    break;
                                }
                            default:
                                {
                                    throw new NotImplementedException();
                                }
                        }

                        break;
                    }
                case MassEnum.ton:
                    {
                        switch (b)
                        {
                            case MassEnum.kilogram:
                                {
                                    OneMass = x * 1000;
                                    break;
                                }
                            case MassEnum.ton:
                                {
                                    OneMass = x * 1;

                                    break;

                                }
                            case MassEnum.pound:
                                {
                                    OneMass = x * 2204.62;
                                    break;
                                }
                            default:
                                {
                                    throw new NotImplementedException();
                                }
                        }

                        break;
                    }
                case MassEnum.pound:
                    {
                        switch (b)
                        {
                            case MassEnum.kilogram:
                                {
                                    OneMass = x * 0.4535924;
                                    break;
                                }
                            case MassEnum.ton:
                                {
                                    OneMass = x * 0.0004535924;
                                    break;
                                }
                            case MassEnum.pound:
                                {
                                    OneMass = x;
                                    break;
                                }
                            default:
                                {
                                    throw new NotImplementedException();
                                }
                        }

                        break;
                    }
                default:
                    {
                        throw new NotImplementedException();
                    }
            }

            return OneMass;
        }

        /// <summary>
        /// Power 1, for a plain angle.
        /// </summary>
        public static double AngleToRadian(double x)
        {
            return AngleToRadian(x, 1);
        }
        /// <summary>
        /// With angle = degree the factor is Genel.Vec2.Dgr2Rad. With radian the factor is 1, so
        /// the value passes through unchanged.
        /// </summary>
        public static double AngleToRadian(double x, int Coefficient)
        {
            double a = AngleConvert(1, angle, AngleEnum.radian);

            return x * (Math.Pow(a, Coefficient));
        }
        /// <summary>
        /// Power 1, for a plain angle.
        /// </summary>
        public static double RadianToAngle(double x)
        {
            return RadianToAngle(x, 1);
        }
        /// <summary>
        /// With angle = degree the factor is the radian→degree literal, so π/2 becomes 90.
        /// </summary>
        public static double RadianToAngle(double x, int Coefficient)
        {
            double a = AngleConvert(1, AngleEnum.radian, angle);

            return x * (Math.Pow(a, Coefficient));
        }
        /// <summary>
        /// degree→radian uses the shared constant Genel.Vec2.Dgr2Rad, while radian→degree uses the
        /// literal 57.29577951308232, which is 180/π. The initial 0 is never returned.
        /// </summary>
        public static double AngleConvert(double x, AngleEnum a, AngleEnum b)
        {
            double OneDegree;
            OneDegree = 0;

            switch (a)
            {
                case AngleEnum.degree:
                    {
                        switch (b)
                        {
                            case AngleEnum.degree:
                                {
                                    OneDegree = x;
                                    break;
                                }
                            case AngleEnum.radian:
                                {
                                    OneDegree = x * Genel.Vec2.Dgr2Rad;
                                    break;
                                }
                            default:
                                {
                                    throw new NotImplementedException();
                                }
                        }

                        break;
                    }
                case AngleEnum.radian:
                    {
                        switch (b)
                        {
                            case AngleEnum.degree:
                                {
                                    OneDegree = x * 57.29577951308232;
                                    break;
                                }
                            case AngleEnum.radian:
                                {
                                    OneDegree = x;
                                    break;
                                }
                            default:
                                {
                                    throw new NotImplementedException();
                                }
                        }

                        break;
                    }
                default:
                    {
                        throw new NotImplementedException();
                    }
            }

            return OneDegree;
        }

        /// <summary>
        /// Power 1, for a plain moment.
        /// </summary>
        public static double MomentToNewtonMeter(double x)
        {
            return MomentToNewtonMeter(x, 1);
        }
        /// <summary>
        /// Reads moment, which DimensionEnum cannot select, so ToSI never reaches this method;
        /// callers invoke it directly. The default NewtonMeter makes the factor 1.
        /// </summary>
        public static double MomentToNewtonMeter(double x, int Coefficient)
        {
            double a = MomentConvert(1, moment, MomentEnum.NewtonMeter);

            return x * (Math.Pow(a, Coefficient));
        }
        /// <summary>
        /// Power 1, for a plain moment.
        /// </summary>
        public static double NewtonMeterToMoment(double x)
        {
            return NewtonMeterToMoment(x, 1);
        }
        /// <summary>
        /// Takes the current-units-per-N·m factor. With PoundForceFoot, 10 N·m becomes 7.375621.
        /// </summary>
        public static double NewtonMeterToMoment(double x, int Coefficient)
        {
            double a = MomentConvert(1, MomentEnum.NewtonMeter, moment);

            return x * (Math.Pow(a, Coefficient));
        }
        /// <summary>
        /// NewtonMeter and Joule share case labels in both the source and target switches, so they
        /// convert as one unit. One N·m is 1e+07 dyne·cm and 0.7375621 lbf·ft, and the reverse rows
        /// hold separate literals for the opposite direction.
        /// </summary>
        public static double MomentConvert(double x, MomentEnum a, MomentEnum b)
        {
            double ReturnValue;
            ReturnValue = 0;

            switch (a)
            {
                case MomentEnum.NewtonMeter:
                case MomentEnum.Joule:
                    switch (b)
                    {
                        case MomentEnum.NewtonMeter:
                        case MomentEnum.Joule: ReturnValue = x; break;
                        case MomentEnum.DyneCentimeter: ReturnValue = x * 1e+07; break;
                        case MomentEnum.PoundForceFoot: ReturnValue = x * 0.7375621; break;
                        default: throw new NotImplementedException();
                    }
                    break;
                case MomentEnum.DyneCentimeter:
                    switch (b)
                    {
                        case MomentEnum.NewtonMeter:
                        case MomentEnum.Joule: ReturnValue = x * 1e-07; break;
                        case MomentEnum.DyneCentimeter: ReturnValue = x; break;
                        case MomentEnum.PoundForceFoot: ReturnValue = x * 7.375621e-08; break;
                        default: throw new NotImplementedException();
                    }
                    break;
                case MomentEnum.PoundForceFoot:
                    switch (b)
                    {
                        case MomentEnum.NewtonMeter:
                        case MomentEnum.Joule: ReturnValue = x * 1.355818; break;
                        case MomentEnum.DyneCentimeter: ReturnValue = x * 1.355818e+07; break;
                        case MomentEnum.PoundForceFoot: ReturnValue = x; break;
                        default: throw new NotImplementedException();
                    }
                    break;
                default:
                    {
                        throw new NotImplementedException();
                    }
            }

            return ReturnValue;
        }

        /// <summary>
        /// Power 1, for a plain stress.
        /// </summary>
        public static double StressToPascal(double x)
        {
            return StressToPascal(x, 1);
        }
        /// <summary>
        /// Reads stress, which DimensionEnum cannot select, so ToSI never reaches this method. With
        /// the default MPa, 250 becomes 250 × 1e+06 = 2.5e8 Pa.
        /// </summary>
        public static double StressToPascal(double x, int Coefficient)
        {
            double a = StressConvert(1, stress, StressEnum.StressPascal);

            return x * (Math.Pow(a, Coefficient));
        }
        /// <summary>
        /// Power 1, for a plain stress.
        /// </summary>
        public static double PascalToStress(double x)
        {
            return PascalToStress(x, 1);
        }
        /// <summary>
        /// Takes the current-units-per-pascal factor, so with the default MPa, 2.5e8 Pa becomes
        /// 250.
        /// </summary>
        public static double PascalToStress(double x, int Coefficient)
        {
            double a = StressConvert(1, StressEnum.StressPascal, stress);

            return x * (Math.Pow(a, Coefficient));
        }
        /// <summary>
        /// Paired case labels let StressPascal/StressNewtonSquareMeter and
        /// StressPsi/StressLbSquareInch act as one unit each, as a source or as a target. psi→psf
        /// is 144 because a square foot holds 12 × 12 square inches, and ksi→psf is 1000 times
        /// that. The initial 0 is never returned, because every path assigns a value or throws.
        /// </summary>
        public static double StressConvert(double x, StressEnum a, StressEnum b)
        {
            #region " تبدیل واحد تنش "
            double ReturnValue;
            ReturnValue = 0;

            switch (a)
            {
                case StressEnum.StressPascal:
                case StressEnum.StressNewtonSquareMeter:
                    switch (b)
                    {
                        case StressEnum.StressPascal:
                        case StressEnum.StressNewtonSquareMeter: ReturnValue = x; break;
                        case StressEnum.StressMpascal: ReturnValue = x * 1e-06; break;
                        case StressEnum.StressGpascal: ReturnValue = x * 1e-09; break;
                        case StressEnum.StressPsi:
                        case StressEnum.StressLbSquareInch: ReturnValue = x * 0.0001450377; break;
                        case StressEnum.StressKsi: ReturnValue = x * 1.450377e-07; break;
                        case StressEnum.StressPsf: ReturnValue = x * 0.02088543; break;
                        default: throw new NotImplementedException();
                    }
                    break;
                case StressEnum.StressMpascal:
                    switch (b)
                    {
                        case StressEnum.StressPascal:
                        case StressEnum.StressNewtonSquareMeter: ReturnValue = x * 1e+06; break;
                        case StressEnum.StressMpascal: ReturnValue = x; break;
                        case StressEnum.StressGpascal: ReturnValue = x * 0.001; break;
                        case StressEnum.StressPsi:
                        case StressEnum.StressLbSquareInch: ReturnValue = x * 145.0377; break;
                        case StressEnum.StressKsi: ReturnValue = x * 0.1450377; break;
                        case StressEnum.StressPsf: ReturnValue = x * 20885.43; break;
                        default: throw new NotImplementedException();
                    }
                    break;
                case StressEnum.StressGpascal:
                    switch (b)
                    {
                        case StressEnum.StressPascal:
                        case StressEnum.StressNewtonSquareMeter: ReturnValue = x * 1e+09; break;
                        case StressEnum.StressMpascal: ReturnValue = x * 1000; break;
                        case StressEnum.StressGpascal: ReturnValue = x; break;
                        case StressEnum.StressPsi:
                        case StressEnum.StressLbSquareInch: ReturnValue = x * 145037.7; break;
                        case StressEnum.StressKsi: ReturnValue = x * 145.0377; break;
                        case StressEnum.StressPsf: ReturnValue = x * 2.088543e+07; break;
                        default: throw new NotImplementedException();
                    }
                    break;
                case StressEnum.StressPsi:
                case StressEnum.StressLbSquareInch:
                    switch (b)
                    {
                        case StressEnum.StressPascal:
                        case StressEnum.StressNewtonSquareMeter: ReturnValue = x * 6894.757; break;
                        case StressEnum.StressMpascal: ReturnValue = x * 0.006894757; break;
                        case StressEnum.StressGpascal: ReturnValue = x * 6.894757e-06; break;
                        case StressEnum.StressPsi:
                        case StressEnum.StressLbSquareInch: ReturnValue = x; break;
                        case StressEnum.StressKsi: ReturnValue = x * 0.001; break;
                        case StressEnum.StressPsf: ReturnValue = x * 144; break;
                        default: throw new NotImplementedException();
                    }
                    break;
                case StressEnum.StressKsi:
                    switch (b)
                    {
                        case StressEnum.StressPascal:
                        case StressEnum.StressNewtonSquareMeter: ReturnValue = x * 6.894757e+06; break;
                        case StressEnum.StressMpascal: ReturnValue = x * 6.894757; break;
                        case StressEnum.StressGpascal: ReturnValue = x * 0.006894757; break;
                        case StressEnum.StressPsi:
                        case StressEnum.StressLbSquareInch: ReturnValue = x * 1000; break;
                        case StressEnum.StressKsi: ReturnValue = x; break;
                        case StressEnum.StressPsf: ReturnValue = x * 144000; break;
                        default: throw new NotImplementedException();
                    }
                    break;
                case StressEnum.StressPsf:
                    switch (b)
                    {
                        case StressEnum.StressPascal:
                        case StressEnum.StressNewtonSquareMeter: ReturnValue = x * 47.88026; break;
                        case StressEnum.StressMpascal: ReturnValue = x * 4.788026e-05; break;
                        case StressEnum.StressGpascal: ReturnValue = x * 4.788026e-08; break;
                        case StressEnum.StressPsi:
                        case StressEnum.StressLbSquareInch: ReturnValue = x * 0.006944444; break;
                        case StressEnum.StressKsi: ReturnValue = x * 6.944444e-06; break;
                        case StressEnum.StressPsf: ReturnValue = x; break;
                        default: throw new NotImplementedException();
                    }
                    break;
                default:
                    {
                        throw new NotImplementedException();
                    }
            }

            return ReturnValue;

            #endregion
        }
    }
}
