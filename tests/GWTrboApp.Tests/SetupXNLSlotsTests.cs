/*
 * Drives frmSetupXNLSlots over a list of RfSlot and checks what the OK button writes back into
 * that list. CloseMessageBoxes runs an action while a timer closes each message box it raises and
 * gathers their texts, so validation errors can be read without anyone clicking.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using GW_TrboApp;
using Xunit;

namespace GWTrboApp.Tests
{
    public class SetupXNLSlotsTests
    {
        /// <summary>
        /// Runs the action with a timer that closes each message box it meets, and returns their texts.
        /// </summary>
        private static List<string> CloseMessageBoxes(Action action)
        {
            var texts = new List<string>();
            // A Forms timer ticks through the message loop, and a modal message box runs its own
            // loop, so Tick still fires while the action is blocked inside the box.
            using (var timer = new Timer { Interval = 100 })
            {
                timer.Tick += delegate
                {
                    foreach (Form f in Application.OpenForms)
                    {
                        if (f.GetType().Name != "MessageBoxForm") continue;
                        // The box's text is read through reflection from the private msgbox_text
                        // field of the MessageBoxForm type.
                        texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                        f.DialogResult = DialogResult.OK;
                        // Only one box is closed per tick, so later boxes wait for later ticks.
                        break;
                    }
                };
                timer.Start();
                action();
            }
            return texts;
        }

        private static T Find<T>(Form form, string name) where T : Control
        {
            // A recursive search takes the first control with that name, and a missing name
            // throws.
            return (T)form.Controls.Find(name, true)[0];
        }

        [Fact]
        public void OkStoresTheEnabledSlotsAddress()
        {
            var slots = new List<RfSlot> { new RfSlot(1, "10.0.0.1", "0"), new RfSlot(2, "", "0") };
            using (var form = new frmSetupXNLSlots(slots))
            {
                form.Show();
                Assert.False(Find<TextBox>(form, "IPAddress2").Enabled);
                Find<CheckBox>(form, "SlotInfoEnabled2").Checked = true;
                Assert.True(Find<TextBox>(form, "IPAddress2").Enabled);
                // The padding is there to check that the stored address is trimmed.
                Find<TextBox>(form, "IPAddress2").Text = " 127.0.0.2 ";
                Find<Button>(form, "btnOk").PerformClick();

                Assert.Equal(DialogResult.OK, form.DialogResult);
                Assert.False(slots[0].Enabled);
                Assert.True(slots[1].Enabled);
                Assert.Equal("127.0.0.2", slots[1].IPAddress);
            }
        }

        [Fact]
        public void OkRefusesAnInvalidOrRepeatedAddressOfAnEnabledSlot()
        {
            var slots = new List<RfSlot> { new RfSlot(1, "10.0.0.300", "1"), new RfSlot(2, "10.0.0.1", "1") };
            using (var form = new frmSetupXNLSlots(slots))
            {
                form.Show();
                // The first click is refused because 300 is outside an IPv4 octet's range of 0 to
                // 255.
                var texts = CloseMessageBoxes(() => Find<Button>(form, "btnOk").PerformClick());
                Assert.Contains("Slot 1 contains an invalid IP Address", texts[0]);
                Assert.NotEqual(DialogResult.OK, form.DialogResult);

                // Slot 1 now repeats slot 2's address, so the refusal names slot 2 as the
                // duplicate.
                Find<TextBox>(form, "IPAddress1").Text = "10.0.0.1";
                texts = CloseMessageBoxes(() => Find<Button>(form, "btnOk").PerformClick());
                Assert.Contains("Slot 2 contains a duplicate IP Address", texts[0]);
                // A refused OK leaves the slot list exactly as it was.
                Assert.Equal("10.0.0.300", slots[0].IPAddress);
            }
        }
    }
}
