namespace sta
{
	// language numbers of Genel.Arayuz.DilGenel.DilNo
	public static class Dil
	{
		public const int Turkce = 1;
		public const int Ingilizce = 2;
	}
}
