/*
 * Declares COM interfaces for embedding, each with only a few members. A manager's LocalPolicy
 * leads to a policy, whose CurrentProfile gives a profile exposing FirewallEnabled for reading and
 * writing plus an AuthorizedApplications object. Each property accessor is bound by its DispId.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace NetFwTypeLib
{
    [Guid("F7898AF5-CAC4-4632-A2EC-DA06E5111AF2")]
    [ComImport]
    [TypeIdentifier]
    public interface INetFwMgr
    {
        INetFwPolicy LocalPolicy
        {
            [return: MarshalAs(UnmanagedType.Interface)]
            [DispId(1)]
            get;
        }
    }

    [ComImport]
    [Guid("D46D2478-9AC9-4008-9DC7-5563CE5536CC")]
    [TypeIdentifier]
    public interface INetFwPolicy
    {
        INetFwProfile CurrentProfile
        {
            [DispId(1)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    [ComImport]
    [Guid("174A0DDA-E9F9-449D-993B-21AB667CA456")]
    [TypeIdentifier]
    public interface INetFwProfile
    {
        bool FirewallEnabled
        {
            [DispId(2)]
            get;
            [param: In]
            [DispId(2)]
            set;
        }

        INetFwAuthorizedApplications AuthorizedApplications
        {
            [DispId(10)]
            [return: MarshalAs(UnmanagedType.Interface)]
            get;
        }
    }

    /// <summary>
    /// Has no members, so the AuthorizedApplications value can be held or passed on, but nothing
    /// can be called on it through this declaration.
    /// </summary>
    [ComImport]
    [Guid("644EFD52-CCF9-486C-97A2-39F352570B30")]
    [TypeIdentifier]
    public interface INetFwAuthorizedApplications
    {
    }
}
