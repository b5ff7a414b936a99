/*
 * Caches dynamic binder call sites per member name, one map for reads that take a target and one
 * for writes that take a target and a value.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Numerics;
using System.Runtime.CompilerServices;
using Microsoft.CSharp.RuntimeBinder;

internal sealed class DynamicCallSiteCache : ConfigurationBase
{
	private readonly NamedItemCollection items;

	private Func<string, string> converter;

	private readonly TypeMap<string, CallSite<Func<CallSite, object, object>>> getterSites;

	private readonly TypeMap<string, CallSite<Func<CallSite, object, object, object>>> setterSites;

	/// <summary>
	/// A plain wrapper over the field; a null assignment is stored as is.
	/// </summary>
	public Func<string, string> Converter
	{
		get
		{
			return converter;
		}
		set
		{
			converter = value;
		}
	}
}
