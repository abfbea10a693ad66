/*
 * Handler types for named pipe connections and their exceptions, a security-attributes struct, and
 * a handler that receives security attributes by reference.
 */
using System;
using System.Security.Principal;

namespace Genesis
{
	public delegate void NamedPipeEventHandler(object sender, NamedPipeConnection e);

	public delegate void NamedPipeExceptionHandler(object sender, NamedPipeConnection npc, Exception e);

	public struct SECURITY_ATTRIBUTES {
		public ulong nLength;
		public ulong lpSecurityDescriptor;
		public bool bInheritHandle;
	}

	public delegate void SecurityAttributesEventHandler(object sender, ref SecurityAttributes sa);
}
