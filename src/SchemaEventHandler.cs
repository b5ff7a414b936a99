/*
 * Callback taking a sender and SchemaValidationArgs, marked Obsolete, so each use is flagged at
 * build time.
 */
using System;

#nullable disable
[Obsolete("JSON Schema validation has been moved to its own package. See https://www.newtonsoft.com/jsonschema for more details.")]
internal delegate void SchemaEventHandler(object sender, SchemaValidationArgs e);
