/*
 * Tests MyClass's static helpers on their own: check-digit schemes, rounding modes, formula
 * evaluation, TIFF value reading, the card-sheet print-order mapping, undo and redo, the
 * sub-process event wait and the registry licence check. Several tests set MyClass statics, such
 * as spParameter and MyProject, and reset them, which is why they share the MyClass collection
 * with the window tests.
 */
using System;
using System.Drawing;
using System.IO;
using Microsoft.Win32;
using My;
using Xunit;

namespace PeldaRia.Tests
{
    /// <summary>
    /// Shared helpers: check digits, rounding, the card-sheet print order, undo/redo, the licence gate.
    /// </summary>
    [Collection("MyClass")]
    public class MyClassTests
    {
        [Fact]
        public void CheckDigitSchemes()
        {
            string s = "490123456789";
            // Kind 7 appends the check digit to the 12 digits in place.
            LabelOption.CalcChkDigit(new setData { ChkDigitKind = 7 }, ref s);
            Assert.Equal("4901234567894", s);   // JAN 3/1
            Assert.Equal('2', MyCheckDigit.Check7("1234", 1));
            Assert.Equal('5', MyCheckDigit.Check7("1234", 2));
            Assert.Equal('8', MyCheckDigit.Check9("1234", 4));
            Assert.Equal('3', MyCheckDigit.Modulus10("7992739871", 5));  // Luhn
            Assert.Equal('2', MyCheckDigit.Modulus11("030640615", 9));   // ISBN-10
            Assert.Equal('6', MyCheckDigit.Modulus16("A1234A"));
            Assert.Equal('W', MyCheckDigit.Modulus43("CODE39"));
            Assert.Equal('W', MyCheckDigit.Modulus103("PJJ123C"));
            Assert.Equal('\u007F', MyCheckDigit.Modulus10("12a4", 7));
        }

        [Fact]
        public void RoundingMethods()
        {
            double a = 1.25, b = 1.21, c = -1.29;
            // Mode 0 takes 1.25 to 1.3 and mode 1 takes 1.21 to 1.3, both to one decimal place.
            // Mode 2 takes -1.29 to -1.2.
            MyClass.RoundingOff(ref a, 1, 0);
            MyClass.RoundingOff(ref b, 1, 1);
            MyClass.RoundingOff(ref c, 1, 2);
            Assert.Equal(new[] { 1.3, 1.3, -1.2 }, new[] { a, b, c });
        }

        // Tokens as frmCalc's buttons lay them out; after a bracket a pending - or ÷ still applies to every later term.
        [Fact]
        public void FormulaAfterABracketKeepsThePendingOperator()
        {
            // Worked left to right: 3 - 3 + 4 + 5 = 9 and 8 ÷ 2 × 2 × 2 = 16.
            Assert.Equal(9.0, Formula("(", 1, "+", 2, ")", "-", 3, "+", 4, "+", 5));
            Assert.Equal(16.0, Formula("(", 8, ")", "÷", 2, "×", 2, "×", 2));
        }

        private static double Formula(params object[] tokens)
        {
            frmCalc.Calc calc = new frmCalc.Calc { OpeAnal = new frmCalc.OperatorAnaly[tokens.Length] };
            for (int i = 0; i < tokens.Length; i++)
            {
                string s = tokens[i].ToString();
                // int tokens are numbers, brackets map to their own kinds, + and - to AddSub, and
                // everything else (× and ÷) to MulDiv.
                OperatorKind kind = tokens[i] is int ? OperatorKind.Num : s == "(" ? OperatorKind.LPar : s == ")" ? OperatorKind.RPar
                    : s == "+" || s == "-" ? OperatorKind.AddSub : OperatorKind.MulDiv;
                calc.OpeAnal[i] = new frmCalc.OperatorAnaly { Checked = true, Operator = s, OpeKind = kind, Data = kind == OperatorKind.Num ? (int)tokens[i] : 0 };
            }
            // CalculationMutex returns 0 on success and passes the value out.
            Assert.Equal(0, frmCalc.CalculationMutex(calc, out double answer));
            return answer;
        }

        // A little-endian TIFF's DOUBLE values take 8 bytes each, as big-endian ones do.
        [Fact]
        public void TiffDoublesAreReadWholeInEitherByteOrder()
        {
            string f = Path.Combine(Path.GetTempPath(), "le" + Guid.NewGuid().ToString("N") + ".tif");
            using (BinaryWriter w = new BinaryWriter(File.Create(f)))
            {
                // A little-endian header with the value 42 and an IFD offset of 8, then an entry
                // count of 1 and a zeroed 12-byte entry, followed by two 8-byte values.
                w.Write((short)0x4949); w.Write((short)42); w.Write(8); w.Write((short)1); w.Write(new byte[12]);
                w.Write(1L); w.Write(2L);
            }
            Type type = typeof(MyClass).Assembly.GetType("My.MyTiffAnaly");  // internal
            object t = Activator.CreateInstance(type, f);
            Assert.Equal(0, type.GetMethod("Open").Invoke(t, null));
            object[] d = { new double[2] };
            // DataRead takes the array by ref, so its filled-in result is read back from d[0].
            Assert.Equal(0, type.GetMethod("DataRead", new[] { typeof(double[]).MakeByRefType() }).Invoke(t, d));
            type.GetMethod("Close").Invoke(t, null);
            Assert.Equal(new[] { 1.0, 2.0 }, (double[])d[0]);
        }

        [Fact]
        public void PrintOrderCorrectionAndItsInverse()
        {
            MyClass.MyProject = new myProject { PrintSeq = 1 };
            // With PrintSeq 1 on a 3 x 2 sheet, cell (1, 0) maps to (2, 1).
            Assert.Equal(new Point(2, 1), MyClass.CorrectPoint(3, 2, new Point(1, 0)));  // right top, downwards
            for (int seq = 0; seq < 3; seq++)
            {
                MyClass.MyProject.PrintSeq = seq;
                // Every one of the six cells must come back unchanged through CorrectPoint and
                // then DecorrectPoint, for each PrintSeq from 0 to 2.
                for (int i = 0; i < 6; i++)
                {
                    Point p = new Point(i % 3, i / 3);
                    Assert.Equal(p, MyClass.DecorrectPoint(3, 2, MyClass.CorrectPoint(3, 2, p)));
                }
            }
        }

        [Fact]
        public void UndoThenRedoRestoresTheObjects()
        {
            MyClass.objSetLine = new[] { new setLine { pointX = 5 } };
            MyClass.objSetDataKotei = new[] { new setData { str = "lbl0", sData = "a" } };
            MyClass.PrintNum = new[] { new printNum { Kind = 1 } };
            // The starting state is taken as history. The line is then changed in place and a
            // second label added before MakeObjHistory records the new state.
            HistoryManagement.InitialObjHistory();
            MyClass.objSetLine[0].pointX = 9;
            MyClass.objSetDataKotei = new[] { MyClass.objSetDataKotei[0], new setData { str = "lbl1" } };
            HistoryManagement.MakeObjHistory();
            HistoryManagement.Undo();
            Assert.Equal(5, MyClass.objSetLine[0].pointX);
            Assert.Equal("a", MyClass.objSetDataKotei[0].sData);
            Assert.Single(MyClass.objSetDataKotei);
            HistoryManagement.Redo();
            Assert.Equal(9, MyClass.objSetLine[0].pointX);
            Assert.Equal("lbl1", MyClass.objSetDataKotei[1].str);
            // PrintNum was never changed, so after redo it still has Kind 1.
            Assert.Equal(1, MyClass.PrintNum[0].Kind);
        }

        [Fact]
        public void AckTimesOut()
        {
            MyClass.spParameter = new PeldaRiaParameter { Timeout = 10 };
            SubProcessEvent ev = new SubProcessEvent(4711L);
            // Nothing has been set, so with Timeout 10 the wait returns 1.
            Assert.Equal(1, ev.WaitOne(SubProcessEndEvents1.PeldaRiaEnd1));
            new SubProcessEvent(4711L).Event1[5].Set();  // same name, same event
            // The test relies on Event1[5] being the event that PeldaRiaEnd1 waits on; once it is
            // set, the wait returns 0.
            Assert.Equal(0, ev.WaitOne(SubProcessEndEvents1.PeldaRiaEnd1));
            MyClass.spParameter = new PeldaRiaParameter();
        }

        // HKLM is kept in a temporary store (MONO_REGISTRY_PATH) unless the runner set one.
        [Fact]
        public void LicenceRefusesEmptyStoreAndWrongKey()
        {
            if (Environment.GetEnvironmentVariable("MONO_REGISTRY_PATH") == null)
                Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Path.GetTempPath(), "pdreg" + Guid.NewGuid().ToString("N")));
            const string key = "Software\\ZENRAVIO\\ぴったりプリント";
            // The key must not exist beforehand, and with no key the check returns -1.
            Assert.Null(Registry.LocalMachine.OpenSubKey(key));
            Assert.Equal(-1, UserKey.CheckPeldaRiaIDKeycode());
            try
            {
                using (RegistryKey k = Registry.LocalMachine.CreateSubKey(key))
                {
                    k.SetValue("UserID", "123-45678901");
                    // The keycode is stored in the form MakeRegKeycode gives, and
                    // GetUserIDAndKeycode turns it back into the plain code.
                    k.SetValue("Keycode", UserKey.MakeRegKeycode("0123456789ABCDEF"));
                }
                string id = "", code = "";
                UserKey.GetUserIDAndKeycode(ref id, ref code);
                Assert.Equal("0123456789ABCDEF", code);
                // An ID and keycode that do not belong together are still refused with -1.
                Assert.Equal(-1, UserKey.CheckPeldaRiaIDKeycode());
            }
            finally
            {
                // The whole tree created under Software is deleted even if an assertion fails, so
                // the next run starts with an empty store.
                Registry.LocalMachine.DeleteSubKeyTree("Software\\ZENRAVIO");
            }
        }
    }
}
