namespace Contracts
{
		public partial class OptionsForm2
		{
			private OptionsGrid upperPropertyGrid;
		}
}
