namespace Contracts
{
		public partial class OptionsForm2
		{
			private g tw;
		}
}
