/*
 * Process-wide CPU and GPU strings, each computed once on first read and then reused.
 */
using System;

public sealed class HardwareInfo2
{
	private static readonly Lazy<string> _cpu;
	private static readonly Lazy<string> _gpu;

	public static string Cpu => _cpu.Value;

	public static string Gpu => _gpu.Value;
}
