/*
 * Declares one delegate type: a handler whose only argument is the sender whose value was updated.
 */
using System.Data.SqlClient;
using System.Data.Common;
using System.Windows.Forms;
using System.Security.Principal;

using GenWatchHelper.AliasHelper;
using GenWatchHelper.ChannelHelper;

using GenEnum = GenEnumerationLib;

using GenWatchHelper;

namespace GenWatchHelper.Controls
{
    public delegate void OnValueUpdatedEvent(object sender);
}
