// Makes the .resources files of the 003 editor forms (the checkout has no .resx): one plain image per key that a form's
// InitializeComponent reads with ComponentResourceManager.GetObject, drawn at the size the form gives that control;
// AxHost states and image-list streams are left null. Run from Centrale2: mono GeneraRisorse.exe src resources
using System;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Text.RegularExpressions;

class GeneraRisorse
{
	static void Main(string[] args)
	{
		foreach (string file in Directory.GetFiles(args[0], "*.cs"))
		{
			string testo = File.ReadAllText(file);
			Match tipo = Regex.Match(testo, @"new (?:System\.ComponentModel\.)?ComponentResourceManager\(typeof\((\w+)\)\)");
			if (!tipo.Success) continue;
			string nome = Path.Combine(args[1], "Centrale2." + tipo.Groups[1].Value + ".resources");
			using (ResourceWriter w = new ResourceWriter(nome))
			{
				foreach (Match m in Regex.Matches(testo, @"resources\.GetObject\(""(([\w]+)\.(\w+))""\)"))
				{
					string chiave = m.Groups[1].Value, controllo = m.Groups[2].Value;
					if (m.Groups[3].Value == "OcxState" || m.Groups[3].Value == "ImageStream") { w.AddResource(chiave, (object)null); continue; }
					Match dim = Regex.Match(testo, @"\b" + controllo + @"\.Size = new (?:System\.Drawing\.)?Size\((\d+), (\d+)\)");
					int larg = dim.Success ? Math.Max(1, int.Parse(dim.Groups[1].Value)) : 16;
					int alt = dim.Success ? Math.Max(1, int.Parse(dim.Groups[2].Value)) : 16;
					w.AddResource(chiave, Immagine(controllo, larg, alt));
				}
			}
			Console.WriteLine(nome);
		}
	}

	// A framed box: green for a selected terminal, grey for a free or disabled one, blue for the rest.
	static Bitmap Immagine(string controllo, int larg, int alt)
	{
		Color colore = controllo.Contains("SEL") ? Color.LimeGreen
			: controllo.Contains("OFF") || controllo.EndsWith("D") || controllo.Contains("off") ? Color.Silver
			: controllo.Contains("Connessioni") ? Color.DimGray : Color.LightSteelBlue;
		Bitmap b = new Bitmap(larg, alt);
		using (Graphics g = Graphics.FromImage(b))
		{
			g.Clear(colore);
			g.DrawRectangle(Pens.Black, 0, 0, larg - 1, alt - 1);
		}
		return b;
	}
}
