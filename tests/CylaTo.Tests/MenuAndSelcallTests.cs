/*
 * Checks menu numbering, menu label case and selcall status-call storage on an image from
 * TestSetup.Start. Each test builds a fresh full-kind image, because the image and key live in
 * shared static state.
 */
using CylaTo.Data;
using CylaTo.Licenses;
using Xunit;

namespace CylaTo.Tests
{
    public class MenuAndSelcallTests
    {
        [Fact]
        public void MenuNumbersFollowTheDefaultOrderOrTheIqOrder()
        {
            EepromData image = TestSetup.Start(ProgramType.Full);
            // With the default base model the password entry sits at number 5.
            Assert.Equal(5, image.Menu.items[(int)MenuOptionType.PW].MenuNumber);

            image.BaseModel = BaseModelType.IQ;
            image.Model = ModelType.IQ100;
            // Clear runs after both model fields change, and the test then expects the IQ order,
            // where PW is 1 and MISSCALL is 30.
            image.Clear();

            Assert.Equal(1, image.Menu.items[(int)MenuOptionType.PW].MenuNumber);
            Assert.Equal(30, image.Menu.items[(int)MenuOptionType.MISSCALL].MenuNumber);
        }

        [Fact]
        public void MenuLabelsRoundTripWithoutFiller()
        {
            EepromData image = TestSetup.Start(ProgramType.Full);
            MenuOptions scan = image.Menu.items[(int)MenuOptionType.SCAN];

            Assert.Equal("SCAN", scan.MenuAlias);
            // Under the default base model a lowercase label reads back upper case. After
            // SetBaseModel(TA), mixed case is kept, and an empty label reads back empty with no
            // padding.
            scan.MenuAlias = "find";
            Assert.Equal("FIND", scan.MenuAlias);
            scan.SetBaseModel(BaseModelType.TA);
            scan.MenuAlias = "Find ch";
            Assert.Equal("Find ch", scan.MenuAlias);
            scan.MenuAlias = "";
            Assert.Equal("", scan.MenuAlias);
            Assert.Equal("SPK EXT", image.Menu.items[(int)MenuOptionType.SPK_EXT_MODE].MenuAlias);
        }

        [Fact]
        public void MenuEnabledStaysWhenTheNumberChanges()
        {
            EepromData image = TestSetup.Start(ProgramType.Full);
            MenuOptions vox = image.Menu.items[(int)MenuOptionType.VOX];

            vox.Enabled = false;
            // Writing 20 reads back 21 while Enabled stays false, so writing the number must leave
            // the enabled state alone.
            vox.MenuNumber = 20;

            Assert.False(vox.Enabled);
            Assert.Equal(21, vox.MenuNumber);
        }

        [Fact]
        public void StatusCallsKeepCodesAndAliasesBesideTheDefaultPrefix()
        {
            EepromData image = TestSetup.Start(ProgramType.Full);
            SelcallStatusCall call = image.SelcallStatusCalls.Items[2];

            Assert.Equal("BC", image.SelcallStatusCallPrefix.Prefix);
            call.Code = "1A";
            call.Alias = "base";
            Assert.Equal("1A", call.Code);
            Assert.Equal("BASE", call.Alias);
            // The neighbouring entry stays empty, so writing entry 2 must not spill into entry 3.
            Assert.Equal("", image.SelcallStatusCalls.Items[3].Code);

            call.Code = "";
            Assert.Equal("", call.Code);
            // Clearing the code is expected to leave 0xFF at offset 14 of the status-call area
            // while the alias is kept.
            Assert.Equal(0xFF, image.Data[DataDefine.SELCALL_STATUSCALL + 14]);
            Assert.Equal("BASE", call.Alias);
        }
    }
}
