/*
 * Holds one report message, a flag from InfoTip plus its text with bold tags removed, and a nested
 * writer that adds such messages to a list and, when a document is attached, to that document as
 * well. The writer treats a null list as off: every adding method returns early, and then Belge
 * receives nothing either.
 */
using System;






namespace Istinat
{
	public class ResInfo
	{
		public InfoTip Flag;
		public String Comment;


		public enum InfoTip : int
		{
			Normal = 0,
			Hata = 1,
			Uyari = 2,
			Baslik = 3,
			Vurgu = 4,
			Bilgi = 5,
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ResInfo(InfoTip Flag, string Comment)
		{
			this.Flag = Flag;
			// Only the exact lowercase tags are removed, so "<b>Sonuc</b> 5" becomes "Sonuc 5"
			// while "<B>" stays. A null Comment throws here.
			this.Comment = Comment.Replace("<b>", "").Replace("</b>", "");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ResInfo(string Comment)
		{
			this.Flag = InfoTip.Normal;
			this.Comment = Comment.Replace("<b>", "").Replace("</b>", "");
		}

		/// <summary>
		/// BaslikEkle always stores a Normal-flag entry. Level 0 goes to Belge as plain text and
		/// any other level as a heading, so SatirEkle is a level-0 line.
		/// </summary>
		internal class RaporYazici { internal Genel.Arayuz.List2<ResInfo> Liste; internal nDocument.DocBase Belge;[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal RaporYazici(Genel.Arayuz.List2<ResInfo> Liste) {  this.Liste = Liste; }[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void ListeyeEkle(ResInfo Bilgi) { if (Liste == null) return; Liste.Add(Bilgi); }[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void BelgeyeEkle(string Metin) { if (Liste == null) return; if (Belge != null) Belge.Add(Metin); }[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void Ekle(ResInfo Bilgi) { if (Liste == null) return; Liste.Add(Bilgi); if (Belge != null) Belge.Add(Bilgi.Comment); }[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void SatirEkle(string Metin) { BaslikEkle(0, Metin); }[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] internal void BaslikEkle(byte Seviye, string Metin) { if (Liste == null) return; Liste.Add(new ResInfo(Metin)); if (Belge != null) { if (Seviye == 0) Belge.Add(Metin); else Belge.AddHeading(Seviye, Metin); } } }}
}
