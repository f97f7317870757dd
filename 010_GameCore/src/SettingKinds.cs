namespace Game.Core
{
	// The kinds the settings hold; each default is the value 1.

	internal enum DifficultyLevel
	{
		Medium = 1
	}

	internal enum ItemCategory
	{
		General = 1
	}

	internal enum ItemKind
	{
		Standard = 1
	}

	internal enum LayoutMode
	{
		Grid = 1
	}

	internal enum ProfileType
	{
		Standard = 1
	}
}
