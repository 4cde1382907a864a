/*
 * Wraps a COM object linked to one field, which runs rule checks on demand and exposes the rule
 * errors as a read-only property.
 */
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Runtime.InteropServices;

namespace FCEngine;

[ComImport]
[Guid("A0002057-0000-48FF-9197-57B7554849BA")]
[TypeLibType(4288)]
public interface IContextVerificationObject
{
	[DispId(1)]
	IField Field
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[return: MarshalAs(UnmanagedType.Interface)]
		[DispId(1)]
		get;
	}

	[MethodImpl(MethodImplOptions.InternalCall)]
	[DispId(2)]
	void CheckRules();

	[DispId(3)]
	IRuleErrors RuleErrors
	{
		[MethodImpl(MethodImplOptions.InternalCall)]
		[DispId(3)]
		[return: MarshalAs(UnmanagedType.Interface)]
		get;
	}
}
