using System.Collections.Generic;

public interface IEntryHandler
{
	ValueMap Process { get; set; }

	OperationStatus Kind { get; }

	/// <summary>
	/// The list is passed by ref, so an implementation may replace it as well as modify it.
	/// </summary>
	bool TryProcess(ref List<string> p0);
}
