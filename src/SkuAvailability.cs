/*
 * Maps one availability entry of a SKU from serialized fields whose names match the property names
 * exactly. The entry covers its actions, markets, conditions, order data, properties and display
 * rank.
 */
using System;
using System.Collections.Generic;

public sealed class SkuAvailability
{
    /// <summary>
    /// Reference-type members such as this list stay null until a serializer or caller assigns
    /// them.
    /// </summary>
    [SerializedName("Actions")]
    public List<string> Actions { get; set; }

    [SerializedName("AvailabilityASchema")]
    public string AvailabilityASchema { get; set; }

    [SerializedName("AvailabilityBSchema")]
    public string AvailabilityBSchema { get; set; }

    [SerializedName("AvailabilityId")]
    public string AvailabilityId { get; set; }

    [SerializedName("Conditions")]
    public ConditionSet Conditions { get; set; }

    /// <summary>
    /// The serializer reads this modification time into a DateTime.
    /// </summary>
    [SerializedName("LastModifiedDate")]
    public DateTime LastModifiedDate { get; set; }

    [SerializedName("Markets")]
    public List<string> Markets { get; set; }

    [SerializedName("OrderManagementData")]
    public OrderManagementInfo OrderManagementData { get; set; }

    [SerializedName("Properties")]
    public PropertySet Properties { get; set; }

    [SerializedName("SkuId")]
    public string SkuId { get; set; }

    /// <summary>
    /// DisplayRank is a long, not an int.
    /// </summary>
    [SerializedName("DisplayRank")]
    public long DisplayRank { get; set; }

    [SerializedName("RemediationRequired")]
    public bool RemediationRequired { get; set; }
}
