/*
 * Exposes two shared pointer-sized values that other code reads by name.
 */
using System;

public static class PointerConstants
{
	public static UIntPtr SentinelTwo = new UIntPtr(2147483650u);

	public static UIntPtr SentinelOne = new UIntPtr(2147483649u);
}
