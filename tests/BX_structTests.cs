/*
 * Unit tests fix the text formats, copy behavior and enum codes of the records in BX_struct_space.
 * Each MyCopyTo test checks that field values match. Where a record holds an array or list, the
 * test also changes the copy and reads the source back, to show the copy owns its own instance.
 * RangeValue tests contrast the formatters, which throw on non-numeric bounds, with IsInRange,
 * which returns false instead. Expected strings use CRLF endings and exact spacing, so any
 * formatter change shows up here.
 */
using System;
using System.Linq;
using BX_struct_space;
using Xunit;

namespace BX_struct_space.Tests
{
    public class ChParmTests
    {
        [Fact]
        public void MyToString_WritesFieldsOneALine_AndMyCopyTo_CopiesAll()
        {
            _stuChParm stuCh = new _stuChParm()
            {
                nChNo = 3, strCh = "CH3", bOpen = true, bOpenOut = true, eMode = eTriggerMode.LianDong4,
                nBright = 200, nLightTime = 50, nLightDelay = 7, nsynchroDelay = 8, nsynchroWidth = 9, nTwinkleTimes = 2,
            };
            // MyToString writes nine of the eleven assigned fields as name = value lines and
            // leaves out nChNo and bOpenOut; booleans and enums print by name, such as True and
            // LianDong4.
            Assert.Equal("strCh = CH3\r\nbOpen = True\r\neMode = LianDong4\r\nnBright = 200\r\nnLightTime = 50\r\n"
                + "nLightDelay = 7\r\nnsynchroDelay = 8\r\nnsynchroWidth = 9\r\nnTwinkleTimes = 2\r\n", stuCh.MyToString());
            Assert.Equal(stuCh, stuCh.MyCopyTo());
        }
    }

    public class ImageTests
    {
        /// <summary>
        /// Every field gets a non-default value, so a copy that drops any field fails the record
        /// comparisons below.
        /// </summary>
        static BX_ImageInfo Image(byte[] buffer)
        {
            return new BX_ImageInfo()
            {
                ImageBuffer = buffer, ImagePoint = new IntPtr(1234), ImageSize = 8, PixelFormat = BX_ImageInfoPixFormatType.BX_PixFormatBGR8,
                nimageBit = 8, SizeHeight = 2, SizeWidth = 4, stride = 4, index = 5, dframe = 2.5, strname = "img", path = "/tmp/img", Timestamp = 99,
            };
        }

        [Fact]
        public void MyCopyTo_CopiesFieldsIntoANewBuffer()
        {
            BX_ImageInfo src = Image(new byte[] { 1, 2, 3 });
            BX_ImageInfo copy = src.MyCopyTo();
            // The copy must hold a different array with equal bytes; writing 9 into the copy and
            // still reading 1 from the source shows the bytes were duplicated.
            Assert.NotSame(src.ImageBuffer, copy.ImageBuffer);
            Assert.Equal(src.ImageBuffer, copy.ImageBuffer);
            copy.ImageBuffer[0] = 9;
            Assert.Equal(1, src.ImageBuffer[0]);
            // Putting the source array back into the copy makes the record comparison on the next
            // line check only the other fields.
            copy.ImageBuffer = src.ImageBuffer;
            Assert.Equal(src, copy);
        }

        [Fact]
        public void MyCopyTo_NullBuffer_KeepsFieldsAndNullBuffer()
        {
            BX_ImageInfo src = Image(null);
            Assert.Equal(src, src.MyCopyTo());
        }

        [Fact]
        public void PairMyCopyTo_CopiesBothImagesWithBuffersFromTheirSize()
        {
            BX_2ImageInfo src = new BX_2ImageInfo()
            {
                stuimage_real = Image(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }),
                stuimage_show = Image(new byte[] { 8, 7, 6 }),
                strFileName = "pair.bmp",
                nImgCount = 2,
            };
            // The show image now has 2 x 2 pixels at 16 bits, which is 8 bytes, the same as
            // ImageSize; the expected copy is an 8-byte buffer holding the three source bytes and
            // then five zeros.
            src.stuimage_show.SizeWidth = 2;
            src.stuimage_show.nimageBit = 16;
            BX_2ImageInfo copy = src.MyCopyTo();
            Assert.Equal("pair.bmp", copy.strFileName);
            Assert.Equal(2, copy.nImgCount);
            Assert.Equal(src.stuimage_real.ImageBuffer, copy.stuimage_real.ImageBuffer);
            Assert.NotSame(src.stuimage_real.ImageBuffer, copy.stuimage_real.ImageBuffer);
            Assert.Equal(new byte[] { 8, 7, 6, 0, 0, 0, 0, 0 }, copy.stuimage_show.ImageBuffer);
            copy.stuimage_real.ImageBuffer = src.stuimage_real.ImageBuffer;
            copy.stuimage_show.ImageBuffer = src.stuimage_show.ImageBuffer;
            Assert.Equal(src, copy);
        }

        [Fact]
        public void PairMyCopyTo_OversizedSource_CopiesTheBytesThatFitIntoBothImages()
        {
            // Sources of 9 and 10 bytes are longer than the 8 bytes the images describe, so each
            // expected buffer holds only the first 8 source bytes.
            BX_2ImageInfo src = new BX_2ImageInfo()
            {
                stuimage_real = Image(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8, 9 }),
                stuimage_show = Image(new byte[] { 9, 8, 7, 6, 5, 4, 3, 2, 1, 0 }),
            };
            BX_2ImageInfo copy = src.MyCopyTo();
            Assert.Equal(new byte[] { 1, 2, 3, 4, 5, 6, 7, 8 }, copy.stuimage_real.ImageBuffer);
            Assert.Equal(new byte[] { 9, 8, 7, 6, 5, 4, 3, 2 }, copy.stuimage_show.ImageBuffer);
        }
    }

    public class PulseTests
    {
        [Fact]
        public void Pulse_MyToString_AndCopies()
        {
            _stuPulse stuPulse = new _stuPulse() { nDelay = 5, nWidth = 10, nGroup = 2, strName = "P1", nDelay_show = 1, nWidth_show = 3 };
            // Only the three timing fields appear, separated by commas; strName and the two _show
            // fields are left out.
            Assert.Equal("nDelay = 5, nWidth = 10, nGroup = 2", stuPulse.MyToString());
            Assert.Equal(stuPulse, stuPulse.MyCopyTo());

            // A curve built with 0 starts with an empty list that is not null, so Add works at
            // once.
            _stuPulseCurve curve = new _stuPulseCurve(0);
            Assert.Empty(curve.list_stuPulse);
            curve.strName = "curve";
            curve.list_stuPulse.Add(stuPulse);
            _stuPulseCurve copy = curve.MyCopyTo();
            Assert.Equal("curve", copy.strName);
            Assert.Equal(curve.list_stuPulse, copy.list_stuPulse);
            // The source keeps its one pulse after the copy's list is cleared, so MyCopyTo gives
            // the copy a list of its own.
            copy.list_stuPulse.Clear();
            Assert.Single(curve.list_stuPulse);
        }
    }

    public class RangeValueTests
    {
        [Fact]
        public void MyToString_RoundsToThreeDecimals_AndKuoHaoBrackets()
        {
            // Bounds are rounded to three decimals, so 0.12345 becomes 0.123 while 100 gets no
            // decimal places; the bracket form puts the same text in parentheses.
            Assert.Equal("0.123-100", new RangeValue("0.12345", "100").MyToString());
            Assert.Equal("(0-255)", new RangeValue("0", "255").MyToString_KuoHao());
        }

        [Fact]
        public void MyToString_NullBoundGivesEmpty_BadBoundThrows()
        {
            // A null bound makes either formatter return an empty string, but a bound that is not
            // a number throws FormatException.
            Assert.Equal("", new RangeValue(null, "1").MyToString());
            Assert.Equal("", new RangeValue("0", null).MyToString_KuoHao());
            Assert.Throws<FormatException>(() => new RangeValue("abc", "1").MyToString());
            Assert.Throws<FormatException>(() => new RangeValue("0", "x").MyToString_KuoHao());
        }

        /// <summary>
        /// Both bounds are inclusive, so 0 and 255 pass while 255.5 and -1 fail; an empty or null
        /// current, a null bound or a non-numeric bound all give false without throwing.
        /// </summary>
        [Theory]
        [InlineData("0", "255", "0", true)]
        [InlineData("0", "255", "255", true)]
        [InlineData("0", "255", "255.5", false)]
        [InlineData("0", "255", "-1", false)]
        [InlineData("0", "255", "", false)]
        [InlineData("0", "255", null, false)]
        [InlineData(null, "255", "1", false)]
        [InlineData("0", "max", "1", false)]
        public void IsInRange_InclusiveAndNeverThrows(string min, string max, string current, bool expected)
        {
            RangeValue range = new RangeValue(min, max);
            range.current = current;
            Assert.Equal(expected, range.IsInRange());
        }

        [Fact]
        public void ncurrent_ParsesIntOrThrows()
        {
            RangeValue range = new RangeValue("0", "255");
            // ncurrent throws when no current is set and also for 12.5, so it accepts only integer
            // text.
            Assert.Throws<FormatException>(() => range.ncurrent);
            range.current = "12.5";
            Assert.Throws<FormatException>(() => range.ncurrent);
            range.current = "12";
            Assert.Equal(12, range.ncurrent);
        }
    }

    public class ReturnResTests
    {
        [Fact]
        public void ReturnRes_MyToString_OKOrError()
        {
            _stuReturnRes stuRes = new _stuReturnRes() { strInfo1 = "CH1", strComm = "SET", bOK = true };
            // The text is strInfo1, strComm and then OK or Error, joined by dashes.
            Assert.Equal("CH1-SET-OK", stuRes.MyToString());
            stuRes.bOK = false;
            Assert.Equal("CH1-SET-Error", stuRes.MyToString());
        }

        [Fact]
        public void ReturnRes2_MyToString_TwoForms()
        {
            _stuReturnRes2 stuRes = new _stuReturnRes2(0);
            stuRes.strComm = "READ";
            stuRes.bOK = true;
            // This type puts strComm first and adds strInfo1 only on failure; a null strInfo1
            // still leaves the trailing dash.
            Assert.Equal("READ-OK", stuRes.MyToString());
            stuRes.bOK = false;
            stuRes.strInfo1 = "CH2";
            Assert.Equal("READ-Error-CH2", stuRes.MyToString());
            stuRes.strInfo1 = null;
            Assert.Equal("READ-Error-", stuRes.MyToString());
        }

        [Fact]
        public void ReturnRes2_StartsEmpty_AndMyCopyToOwnsItsLists()
        {
            _stuReturnRes2 stuRes = new _stuReturnRes2(0);
            // The constructor sets all three strings to empty rather than null and creates both
            // lists.
            Assert.Equal("", stuRes.strComm);
            Assert.Equal("", stuRes.strInfo1);
            Assert.Equal("", stuRes.strInfo2);
            Assert.Empty(stuRes.list_oContent);
            Assert.Empty(stuRes.list_stuCurveR);

            stuRes.strComm = "SET";
            stuRes.strInfo1 = "CH1";
            stuRes.strInfo2 = "ACK";
            stuRes.bOK = true;
            stuRes.eRead = ERead.Bright;
            stuRes.list_oContent.Add(5);
            stuRes.list_stuCurveR.Add(new _stuPulseCurve(0));
            _stuReturnRes2 copy = stuRes.MyCopyTo();
            Assert.Equal(("SET", "CH1", "ACK", true), (copy.strComm, copy.strInfo1, copy.strInfo2, copy.bOK));
            Assert.Same(stuRes.eRead, copy.eRead);
            Assert.Equal(stuRes.list_oContent, copy.list_oContent);
            Assert.Equal(stuRes.list_stuCurveR, copy.list_stuCurveR);
            // Each source list still has one item after the copy's lists are cleared, so the copy
            // owns separate lists.
            copy.list_oContent.Clear();
            copy.list_stuCurveR.Clear();
            Assert.Single(stuRes.list_oContent);
            Assert.Single(stuRes.list_stuCurveR);
        }
    }

    public class GenerSoftChTests
    {
        [Fact]
        public void MyCopyTo_CopiesAll_AndMyToStringWritesEightFields()
        {
            // The numeric fields get the distinct values 1 to 11, so a copy that swaps any two of
            // them fails the equality check.
            _stuGenerSoftCh stuGener = new _stuGenerSoftCh()
            {
                nCh = 1, nChTrig = 2, eMode = eTriggerMode.Flash, nCurrentMax = 3, nBright = 4, nAONMax = 5,
                nFLAMax = 6, nBrightAON = 7, nBrightFLA = 8, nSynChDelay = 9, nLightDelay = 10, nLightTime = 11,
            };
            Assert.Equal(stuGener, stuGener.MyCopyTo());
            // Eight fields are printed; nAONMax, nFLAMax, nBrightAON and nBrightFLA are copied but
            // never written out.
            Assert.Equal("nCh = 1\r\nnChTrig = 2\r\neMode = Flash\r\nnCurrentMax = 3\r\nnBright = 4\r\n"
                + "nSynChDelay = 9\r\nnLightDelay = 10\r\nnLightTime = 11\r\n", stuGener.MyToString());
        }
    }

    public class ProtocolCodeTests
    {
        [Fact]
        public void EnumsKeepTheirCodes()
        {
            // Names are checked in order at codes 0 through 16, and single members of the other
            // enums at fixed codes, so adding, removing or reordering enum members fails this
            // test.
            Assert.Equal(new[] { "Continue", "Trigger", "Edge", "Level", "UpEdge", "DownEdge", "LowLevel", "HeightLevel", "LianDong",
                "LianDong4", "SoftwareTrigger", "HardwareTrigger", "PWM_Up", "PWM_Down", "Continue2", "Flash", "Close" },
                Enumerable.Range(0, 17).Select(n => ((eTriggerMode)n).ToString()));
            Assert.Equal(0, (int)eTriggerMode.Continue);
            Assert.Equal(4, (int)eRead_232Ch.NONE);
            Assert.Equal(11, (int)ERead.OutWidth);
            Assert.Equal(12, (int)ERead.OTHER);
            Assert.Equal(3, (int)EReadMultDigital.SysTemParm);
            Assert.Equal(2, (int)eCurveMode.TG);
            Assert.Equal(1, (int)BX_ImageInfoPixFormatType.BX_PixFormatBGR8);
        }
    }
}
