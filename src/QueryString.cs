/*
 * Holds up to five named text parts and joins the non-null ones into one escaped string. Each part
 * goes through Uri.EscapeDataString and is written after its own resolved prefix, in the fixed
 * order name, value, unit, source, note. Resources build one through their Builder properties.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

public sealed class QueryString {
	private string _Name;
	private string _Value;
	private string _Unit;
	private string _Source;
	private string _Note;
	public QueryString() : base() {}
	public QueryString(string NAME) : this() {
		Name(NAME);
	}
	public QueryString(string NAME, string VALUE) : this(NAME) {
		Value(VALUE);
	}
	public QueryString(string NAME, string VALUE, string UNIT) : this(NAME, VALUE) {
		Unit(UNIT);
	}
	public QueryString(string NAME, string VALUE, string UNIT, string SOURCE) : this(NAME, VALUE, UNIT) {
		Source(SOURCE);
	}
	public string Name() {
		return _Name;
	}
	public void Name(string Value) {
		_Name = Value;
	}
	public string Value() {
		return _Value;
	}
	public void Value(string Value) {
		_Value = Value;
	}
	public string Unit() {
		return _Unit;
	}
	public void Unit(string Value) {
		_Unit = Value;
	}
	public string Source() {
		return _Source;
	}
	public void Source(string Value) {
		_Source = Value;
	}
	public string Note() {
		return _Note;
	}
	public void Note(string Value) {
		_Note = Value;
	}
	/// <summary>
	/// Uri.EscapeDataString percent-encodes every character outside the unreserved set and throws
	/// on null.
	/// </summary>
	public static string Escape(string Text) {
		return Uri.EscapeDataString(Text);
	}
	public override string ToString() {
		string returnValue = string.Empty;
		if (Name() != null)
			returnValue += StringResolver.ResolveString(937069954) + Escape(Name());
		if (Value() != null)
			returnValue += StringResolver.ResolveString(937070002) + Escape(Value());
		if (Unit() != null)
			returnValue += StringResolver.ResolveString(937069985) + Escape(Unit());
		if (Source() != null)
			returnValue += StringResolver.ResolveString(937069999) + Escape(Source());
		if (Note() != null)
			returnValue += StringResolver.ResolveString(937070045) + Escape(Note());
		// Drops the leading character of the joined text. A part set to an empty string still
		// writes its prefix, while a null part is skipped.
		if (returnValue.Length > 0)
			returnValue = returnValue.Remove(0, 1);
		return returnValue;
	}
	private static Dictionary<string, string> ParseQueryString(string Text) {
		// Each match gives an unescaped key from group 2 and an unescaped value from group 3;
		// ToDictionary throws if a key repeats.
		var matchQuery = Regex.Matches(Text, StringResolver.ResolveString(937070027), RegexOptions.Compiled).Cast<Match>();
		return matchQuery.ToDictionary(m => Uri.UnescapeDataString(m.Groups[2].Value), m => Uri.UnescapeDataString(m.Groups[3].Value));
	}
	public static QueryString Parse(string Text) {
		var returnValue = new QueryString();
		var queryParameters = ParseQueryString(Text);
		throw new Exception("END OF LINE");
	}
}
