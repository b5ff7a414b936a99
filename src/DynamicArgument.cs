/*
 * A ComponentBase that always reports its type as Array and carries a target type, position and
 * value list.
 */
using System;
using System.Collections.Generic;

#nullable enable
internal sealed class DynamicArgument : ComponentBase
{
  private Type? targetType;
  private int position;
  private readonly List<object> values;

  public override App.Views.BsonType Type => App.Views.BsonType.Array;
}
