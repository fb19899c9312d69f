/*
 * Provides Visual Basic 6 style helpers as static members: a 256-entry character table,
 * superscript and subscript digit conversion, string repetition and slicing, process launching,
 * clipboard and message-box forwarding, registry settings, a seconds-since-midnight timer, console
 * printing and random numbers. The static arrays Chr, Sup, Sub and QBColor are filled when the
 * type initializes, and ChrC, String(int, int), SupInt and SubInt all index into them. The typed
 * GetSetting overloads turn their default into text, pass it through the string overload into the
 * five-argument reader, and parse the text that comes back. Every method carries NoInlining, so
 * the JIT keeps each one as its own call and stack frame.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Drawing;
using Genel;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Runtime.CompilerServices;
using Microsoft.Win32;

namespace Genel
{
    //Replacement for VB6 Betimleri
	public static class VB6
    {
		#region Constant
        /// <summary>
        /// Built once by CreateCharTable when the class initializes; entry i is a one-character
        /// string for byte value i, so valid indexes are 0 to 255.
        /// </summary>
        public static string[] Chr = CreateCharTable();
        /// <summary>
        /// Indexed by digit value, so Sup[d] is the superscript form of digit d; SupInt relies on
        /// this order.
        /// </summary>
        public static char[] Sup = new char[] { '⁰', '¹', '²', '³', '⁴', '⁵', '⁶', '⁷', '⁸', '⁹' };
        /// <summary>
        /// Same layout as Sup but with subscript digits, read by SubInt.
        /// </summary>
        public static char[] Sub = new char[] { '₀', '₁', '₂', '₃', '₄', '₅', '₆', '₇', '₈', '₉' };
        /// <summary>
        /// Sixteen entries, indexes 0 to 15, each built with ColorTranslator.FromWin32, which reads
        /// the int as a Win32 COLORREF with red in the low byte.
        /// </summary>
        public static Color[] QBColor = { ColorTranslator.FromWin32(0x00000000), ColorTranslator.FromWin32(0x00800000),
ColorTranslator.FromWin32(0x00008000), ColorTranslator.FromWin32(0x00808000), ColorTranslator.FromWin32(0x00000080),
ColorTranslator.FromWin32(0x00800080), ColorTranslator.FromWin32(0x00008080), ColorTranslator.FromWin32(0x00C0C0C0),
ColorTranslator.FromWin32(0x00808080), ColorTranslator.FromWin32(0x00FF0000), ColorTranslator.FromWin32(0x0000FF00),
ColorTranslator.FromWin32(0x00FFFF00), ColorTranslator.FromWin32(0x000000FF), ColorTranslator.FromWin32(0x00FF00FF),
ColorTranslator.FromWin32(0x0000FFFF), ColorTranslator.FromWin32(0x00FFFFFF) };
		#endregion

		#region String
		/// <summary>
		/// Decodes the bytes 0 to 255 in one call with the system's default encoding, then wraps
		/// each resulting char in its own string so Chr[i] matches byte i.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string[] CreateCharTable()
        {
                // 0 dan basliyor...
                byte[] bytes = new byte[256];
                int i = 0;
                for (i = 0; i <= 255; i++)
                    bytes[i] = (byte)i;
                // Decoding the whole array at once means each table entry follows whatever code
                // page Encoding.Default gives on the running machine.
                char[] Chars = Encoding.Default.GetChars(bytes);
                string[] mtext = new string[256];
                for (int l2 = 0; l2 <= 255; l2++)
                {
                    mtext[l2] = Chars[l2].ToString();
                }
                return mtext;
        }

        /// <summary>
        /// Gets the character associated with the specified character code.
        /// </summary>
        /// <param name="CharAscii">Required. The character code.</param>
        /// <returns>A Char value representing the character associated with the specified character code.</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static char ChrC(int CharAscii) 
        {
            // A code outside 0 to 255 throws IndexOutOfRangeException; ToCharArray()[0] takes the
            // single char stored in that table entry.
            return Chr[CharAscii].ToCharArray()[0];
        }

        /// <summary>
        /// İçi boş Char a 1.1 de yaptığı kararakterleri yollamak için kullanılan Bit
        /// </summary>
        /// <returns>A Char valise</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static char[] ChrC()
        {
            // The result has one char per table entry (256), so msg[i] holds the char for code i.
            char[] msg = new char[Chr.Length];
            // Filling from the top index down still gives the same content as a forward loop,
            // because each slot is written independently.
            for (int I = Chr.Length - 1; I >= 0; I--)
            {
                msg[I] = VB6.ChrC(I);
            }
            return msg;
        }

        /// <summary>
        /// Getters sayiyi superscript haline dönüştürür
        /// (AKA: 2³ yazısının 3 ünün harf dışında gözüken hali)
        /// </summary>
        /// <param name="num">Integer değer</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String SupInt(int num)
        {
            // Converts the number to text and reuses the string overload, so a negative number
            // keeps its minus sign, which then becomes 'X'.
            return SupInt(num + "");
        }

        /// <summary>
        /// Getters sayiyi superscript haline dönüştürür
        /// (AKA: 2³ yazısının 3 ünün harf dışında gözüken hali)
        /// </summary>
        /// <param name="num">Int ama String değer</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String SupInt(String num)
        {

            // Maps each char in turn: a digit becomes Sup[digit] and anything else becomes 'X'.
            // For example, "-12" becomes "X¹²" and an empty string gives "".
            string msg = "";
            char id1;
            // ToString on a string returns the same text; a null num throws NullReferenceException
            // here.
            string num2 = num.ToString();

            for (int i = 0; i < num2.Length; i += 1)
            {
                id1 = num2[i];

                switch (id1)
                {
                    case '0':
                        msg += Sup[0];
                        break;
                    case '1':
                        msg += Sup[1];
                        break;
                    case '2':
                        msg += Sup[2];
                        break;
                    case '3':
                        msg += Sup[3];
                        break;
                    case '4':
                        msg += Sup[4];
                        break;
                    case '5':
                        msg += Sup[5];
                        break;
                    case '6':
                        msg += Sup[6];
                        break;
                    case '7':
                        msg += Sup[7];
                        break;
                    case '8':
                        msg += Sup[8];
                        break;
                    case '9':
                        msg += Sup[9];
                        break;

                    default:
                        msg += 'X';
                        break;
                }
            }

            return msg;
        }

        /// <summary>
        /// Getters sayiyi subscript haline dönüştürür
        /// (AKA: 2₃ yazısının 3 ünün harf dışında gözüken hali)
        /// </summary>
        /// <param name="num">Integer değer</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String SubInt(int num)
        {
            // Works like SupInt(int); for example, 45 becomes "45" and then "₄₅".
            return SubInt(num + "");
        }

        /// <summary>
        /// Getters sayiyi subscript haline dönüştürür
        /// (AKA: 2₃ yazısının 3 ünün harf dışında gözüken hali)
        /// </summary>
        /// <param name="num">Int ama String değer</param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static String SubInt(String num)
        {

            // Uses the same per-char mapping as SupInt but writes Sub entries, and any non-digit
            // char still becomes 'X'.
            string msg = "";
            char id1;
            string num2 = num.ToString();

            for (int i = 0; i < num2.Length; i += 1)
            {
                id1 = num2[i];

                switch (id1)
                {
                    case '0':
                        msg += Sub[0];
                        break;
                    case '1':
                        msg += Sub[1];
                        break;
                    case '2':
                        msg += Sub[2];
                        break;
                    case '3':
                        msg += Sub[3];
                        break;
                    case '4':
                        msg += Sub[4];
                        break;
                    case '5':
                        msg += Sub[5];
                        break;
                    case '6':
                        msg += Sub[6];
                        break;
                    case '7':
                        msg += Sub[7];
                        break;
                    case '8':
                        msg += Sub[8];
                        break;
                    case '9':
                        msg += Sub[9];
                        break;

                    default:
                        msg += 'X';
                        break;
                }
            }

            return msg;
        }
		#endregion

		#region Comstants as a Function
		[MethodImpl(MethodImplOptions.NoInlining)]
        public static string String(int Number, int Char)
        {
            // Looks up the one-character string for the code in Chr, so Char must be 0 to 255, and
            // then repeats it.
            return String(Number, Chr[Char]);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string String(int Number, string str)
        {
            // Appends str Number times; Number zero or negative gives "". For example, String(3,
            // "ab") gives "ababab".
            string msg = "";
            for (int i = 0; i < Number; i++)
            {
                msg = (msg + str);
            }
            return msg;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static    void ShellExecute(string FileName)
        {
            // Passes the path straight to Process.Start, so on Windows a document opens with its
            // associated program.
            try
            {
                System.Diagnostics.Process.Start(FileName);
            }
            catch (System.ComponentModel.Win32Exception) when (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                // Mono hands no document on to the desktop's opener ("Access denied"): xdg-open does that on Linux
                System.Diagnostics.Process.Start("xdg-open", "\"" + FileName + "\"");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ShellExecute(string FileName, string Arguments)
        {
            // This overload has no Unix fallback, so any failure from Process.Start goes to the
            // caller.
            System.Diagnostics.Process.Start(FileName, Arguments);
        }

		#endregion

		#region Functions
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DoEvents()
		{
			// Processes the messages waiting in the Windows Forms queue, so the UI can repaint and
			// respond during a long loop on the UI thread.
			Application.DoEvents();
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Clipboard_SetText(string Text)
        {
            // The Windows Forms clipboard needs an STA thread and rejects a null or empty string
            // with ArgumentNullException.
            Clipboard.SetText(Text);
        }
		#endregion

		#region MessageBox
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DialogResult MessageBox(string Message, string Title, MessageBoxButtons Buttons)
		{
			// Only forwards to DialogBox.MessageBox and returns its result unchanged.
			return DialogBox.MessageBox(Message, Title, Buttons);
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DialogResult MessageBox(string Message, string Title)
        {
            return DialogBox.MessageBox(Message, Title);
        }
        #endregion

        #region GetSetting
        //This will read from registry the section key and key value
        //The default value is for those cases that the registry cannot read the specified key Or value
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static double GetSetting(string AppName, string Section, string Key, double Default)
        {
            double msg = 0;
            // The default goes in as text and the result is parsed back, both with the current
            // culture. If stored text does not parse, TryParse leaves msg at 0 rather than
            // Default.
            double.TryParse(GetSetting(AppName, Section, Key, Default.ToString()), out msg);
            return msg;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static int GetSetting(string AppName, string Section, string Key, int Default)
        {
            int msg = 0;
            // When the key is missing, Default comes back as text and parses back to itself; text
            // such as "1.5" or "abc" fails int.TryParse and gives 0.
            int.TryParse(GetSetting(AppName, Section, Key, Default.ToString()), out msg);
            return msg;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long GetSetting(string AppName, string Section, string Key, long Default)
        {
            long msg = 0;
            // Follows the same pattern as the int overload but with the full long range.
            long.TryParse(GetSetting(AppName, Section, Key, Default.ToString()), out msg);
            return msg;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool GetSetting(string AppName, string Section, string Key, bool Default)
        {
            bool msg = false;
            // bool.TryParse accepts "True" or "False" in any case, which matches
            // Default.ToString(); other text such as "1" gives false.
            bool.TryParse(GetSetting(AppName, Section, Key, Default.ToString()), out msg);
            return msg;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSetting(string AppName, string Section, string Key, string Default)
        {
            // Reads from the current user hive at the path VB6's own GetSetting uses; for example,
            // AppName "App" and Section "Opts" give Software\VB and VBA Program
            // Settings\App\Opts\.
            return GetSetting(true, @"Software\VB and VBA Program Settings\" + AppName + @"\" + Section + @"\", false, Key, Default);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GetSetting(bool CurrUser, string KeyName, bool AutoAddSoftwareBefore, string Key, string Default)
        {
            if (AutoAddSoftwareBefore)
            {
                // Prefixes the key name so callers can pass a path relative to Software.
                KeyName = @"Software\" + KeyName;
            }
            RegistryKey rKey;
            if (CurrUser == true)
            {
                rKey = Registry.CurrentUser.OpenSubKey(KeyName);
            }
            else
            {
                // OpenSubKey returns null when the key does not exist; the key is opened
                // read-only.
                rKey = Registry.LocalMachine.OpenSubKey(KeyName);

                // 32Bit-uygulamanın 64bit-registry'den okunması
                // http://blogs.msdn.com/b/visualstudio/archive/2013/07/24/target-platform-for-net-apps-x86-x64-anycpu-and-the-prefer-32-bit-option-in-vs2013.aspx
                if (rKey == null && KeyName.StartsWith(@"Software\"))
                {
                    // Substring(8) drops the eight letters of "Software" but keeps the backslash.
                    // For example, Software\Foo\Bar becomes Software\WOW6432Node\Foo\Bar, where a
                    // 32-bit program's machine-wide keys sit on 64-bit Windows. The StartsWith
                    // test is case-sensitive.
                    rKey = Registry.LocalMachine.OpenSubKey(@"Software\WOW6432Node" + KeyName.Substring(8));
                }
            }

            if (rKey == null)
            {
                // ama eğer key değeri Galactic Ops'dan okunursa ve Galactic Ops'u kurmayan bir bilgisayarsa
                // oyun regiistry'yi arayamaz ve hata hata verip duracaktır
                return Default;
            }
            else
            {
                // GetValue returns null when the value name is absent, so a key that exists
                // without this value still falls back to Default.
                object rv = rKey.GetValue(Key);

                // UWPdekiler nothing verdiği için alttaki gibi bir şey olmalı
                if (rv == null)
                {
                    return Default;
                }
                else
                {
                    // A string value comes back as stored and a DWORD as its decimal digits,
                    // because ToString is called on the boxed registry value.
                    return rv.ToString();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SaveSetting(string AppName, string Section, string Key, object Value)
        {
            // Value.ToString() runs before the try block in the string overload, so a null Value
            // throws instead of returning false.
            return SaveSetting(AppName, Section, Key, Value.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool SaveSetting(string AppName, string Section, string Key, string Value)
        {
            try
            {
                string KeyName = @"Software\VB and VBA Program Settings\" + AppName + @"\" + Section + @"\";
                // CreateSubKey opens the key if it exists and otherwise creates the whole path;
                // any exception from this or SetValue becomes a false return.
                RegistryKey rKey = Registry.CurrentUser.CreateSubKey(KeyName);
                // A string argument is written as a REG_SZ value, which the GetSetting overloads
                // read back with ToString.
                rKey.SetValue(Key, Value);
                return true;
            }
            catch
            {
                return false;
            }
        }
		#endregion

        #region Time and Text
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static float Timer()
        {
            // Returns seconds since midnight. For example, 01:02:03.500 gives 3600 + 120 + 3 + 0.5
            // = 3723.5.
            float msg = 0f;
            // DateTime.Now is read once per component. Near the end of the day the float keeps
            // only about 1/128 of a second of precision, because values approach 86400.
            int hour = DateTime.Now.Hour;
            int minute = DateTime.Now.Minute;
            int second = DateTime.Now.Second;
            int millisecond = DateTime.Now.Millisecond;
            msg = 3600 * hour + 60 * minute + second + 0.001f * millisecond;
            return msg;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Space(int Len)
        {
            // Builds Len spaces; zero or a negative Len gives "".
            string msg = "";
            for (int i = 0; i < Len; i++)
            {
                msg += " ";
            }
            return msg;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Left(string s, int Len)
        {
            // A Len at or above the length returns s unchanged; a negative Len makes Substring
            // throw ArgumentOutOfRangeException.
            int length = s.Length;
            if (length <= Len)
            {
                return s;
            }
            return s.Substring(0, Len);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string Right(string s, int Len)
        {
            int length = s.Length;
            if (length <= Len)
            {
                return s;
            }
            // Starts Len chars from the end; for example, Right("abcdef", 2) calls Substring(4, 2)
            // and gives "ef".
            return s.Substring(length - Len, Len);
        }
        #endregion

		#region Debug
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Debug_Assert(bool Condition, string Bilgi)
		{
			if (!Arayuz.Debugging)
			{
				return;
			}
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Debug_Assert(bool Condition)
        {
            if (!Arayuz.Debugging)
            {
                return;
            }
        }
		#endregion

        #region Console
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Debug_Print(object Message)
        {
            // A null Message throws NullReferenceException from ToString.
            Console.WriteLine(Message.ToString());
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Debug_Print(params object[] Message)
        {
            // Each item is followed by two spaces, and null items add nothing before their spaces;
            // for example, (1, "a") prints "1  a  ".
            string str = "";
            foreach (var item in Message)
            {
                str += item + "  ";
            }

            Console.WriteLine(str);
        }
		#endregion

		#region Mathh
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double RandomDouble()
		{
			// Returns whatever NextDouble gives on the shared MyM.RandomGenerator instance.
			return MyM.RandomGenerator.NextDouble();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double RandomBetween(double a, double b)
		{
			// Scales r linearly from RandomDouble onto a to b; for example, a = 2, b = 5 and r =
			// 0.5 give 2 + 3 × 0.5 = 3.5. If a is greater than b, the range simply runs downward.
			return a + (b - a) * RandomDouble();
		}
		#endregion
	}
}
