namespace AxHHCTRLLib.Tests
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Xunit;

    public class WrapperTests
    {
        [Fact]
        public void MembersBeforeAttachingThrowNamingMemberAndKind()
        {
            // Mono's ToString() gives the kind and the name; it spells MethodInvoke as Invoke.
            foreach (dynamic wrapper in new AxHost[] { new AxHHCtrl(), new AxOldHHCtrl() })
            {
                var cases = new Dictionary<string, Action>
                {
                    ["PropertyGet:Image"] = () => { string image = wrapper.Image; },
                    ["PropertySet:Image"] = () => wrapper.Image = "a.gif",
                    ["Invoke:TextPopup"] = () => wrapper.TextPopup("text", "Arial", 1, 2, 3u, 4u),
                    ["Invoke:TCard"] = () => wrapper.TCard(5u, 6),
                    ["Invoke:syncURL"] = () => wrapper.syncURL("a.htm"),
                    ["Invoke:Print"] = () => wrapper.Print(),
                    ["Invoke:HHClick"] = () => wrapper.HHClick(),
                    ["Invoke:CtlClick"] = () => wrapper.CtlClick(),
                };
                foreach (var item in cases)
                {
                    Assert.Equal(item.Key, Assert.Throws<AxHost.InvalidActiveXStateException>(item.Value).ToString());
                }
            }
        }
    }
}
