/// <summary>
/// Markup layout enums: display types named after CSS display values, text alignment and
/// decoration, token kinds and vertical alignment.
/// </summary>
public enum dfMarkupDisplayType
{
	inline = 0,
	block = 1,
	listItem = 2,
	inlineBlock = 3,
	table = 4,
	inlineTable = 5,
	tableRowGroup = 6,
	tableHeaderGroup = 7,
	tableFooterGroup = 8,
	tableRow = 9,
	tableColumnGroup = 10,
	tableColumn = 11,
	tableCell = 12,
	tableCaption = 13,
	none = 14,
	inherit = 15
}

public enum dfMarkupTextAlign
{
	Left = 0,
	Right = 1,
	Center = 2,
	Justify = 3
}

public enum dfMarkupTextDecoration
{
	None = 0,
	Underline = 1,
	Overline = 2,
	LineThrough = 3
}

/// <summary>
/// Invalid is 0, so a token type that was never set reads as Invalid.
/// </summary>
public enum dfMarkupTokenType
{
	Invalid = 0,
	Text = 1,
	Whitespace = 2,
	Newline = 3,
	StartTag = 4,
	EndTag = 5
}

public enum dfMarkupVerticalAlign
{
	Baseline = 0,
	Top = 1,
	Middle = 2,
	Bottom = 3,
	None = 4
}
