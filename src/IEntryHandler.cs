using System.Collections.Generic;

/// <summary>
/// Entry contract: a settable value map, a fixed kind, and validation that collects errors.
/// </summary>
public interface IEntryHandler
{
	ValueMap Values { get; set; }

	OperationStatus Kind { get; }

	bool TryValidate(ref List<string> errors);
}
