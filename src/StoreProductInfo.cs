/*
 * Store product data whose properties map by serialized name to keys for granted entitlement keys,
 * PIFilter and Price.
 */
using System.Collections.Generic;

public sealed class StoreProductInfo
{
	[SerializedName("GrantedEntitlementKeys")]
	public List<object>? GrantedEntitlementKeys { get; set; }

	[SerializedName("PIFilter")]
	public PropertyFilter PIFilter { get; set; }

	[SerializedName("Price")]
	public PriceInfo Price { get; set; }
}
