/*
 * Paints the installation diagram onto the drawing panel. On each Paint event the handler walks
 * currimpianto.componenti and passes each component, by its device code, to the routine that draws
 * that kind of board. Each routine draws the board image at its origin, then reads the component's
 * terminali string one digit per terminal. For each digit it draws a switched-off terminal,
 * nothing, or a device image plus a connector strip joining it to the board. The form's picture
 * boxes act as shared image and size templates, and every position is derived from the board
 * origin plus those sizes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using myLib;

namespace Centrale2
{
	public partial class Living_Terminali:Form
	{
		#region		// LIVING IMPIANTO

		// TERMINALI
		private void DrawTastiera(PaintEventArgs e, short quale, string conf, bool Abilitato)
		{
			short i = 0;
			short x = 0;

			// The keypad origin comes from the CalcolaPosizione helpers keyed by quale. Every
			// drawing below recomputes its offsets from that same origin rather than from i and x,
			// since those two are overwritten at each step.
			i = CalcolaPosizioneXTastiera(quale);
			x = CalcolaPosizioneYTastiera(quale);

			// Tastiera
			if (!Abilitato)
				e.Graphics.DrawImage(pbTastieraD.Image, i, x, pbTastieraD.Width, pbTastieraD.Height);
			else
				e.Graphics.DrawImage(pbTastiera.Image, i, x, pbTastiera.Width, pbTastiera.Height);

			// Only the first character of conf is read, so j is 0 here and every term multiplied
			// by j adds nothing. j % 2 == 0 therefore selects the left-hand layout. conf must hold
			// at least one character or Substring throws.
			for (int j = 0; j < 1; j++)
			{
				// Each character is parsed as a number. 0 draws a switched-off terminal, 1 leaves
				// the terminal free, and 2 to 5 draw a device with its connector. Any other number
				// draws nothing, a non-digit makes Convert.ToInt16 throw FormatException, and a
				// sum outside the short range throws OverflowException.
				switch (Convert.ToInt16(conf.Substring(j, 1)))
				{
					case 0:// Morsetto OFF
						// With j = 0 this is Y + 35 + (0 - 2), so the off terminal sits 33 pixels
						// below the keypad origin, flush with its left edge.
						x = Convert.ToInt16(CalcolaPosizioneYTastiera(quale) + 35 + (j*pbMorsettoOFFV.Height - 2));
						i = Convert.ToInt16(CalcolaPosizioneXTastiera(quale));
						e.Graphics.DrawImage(pbMorsettoOFFV.Image, i, x, pbMorsettoOFFV.Width, pbMorsettoOFFV.Height);
						break;
					case 1:	// Terminale LIBERO
						// non fa nulla nel buffer
						break;
					case 2:// SENSORE
						// Devices hang off the keypad's left side. The vertical step per terminal
						// is the off-terminal width plus 9, and the sensor image starts 55 pixels
						// left of the keypad origin.
						x = Convert.ToInt16(CalcolaPosizioneYTastiera(quale) + 30 + (pbMorsettoOFFV.Width + 9) * j);
				
						if (j % 2 == 0)
						{
							// SENS SX
							i = Convert.ToInt16(CalcolaPosizioneXTastiera(quale) - 55);
							e.Graphics.DrawImage(pbSensore.Image, i, x, pbSensore.Width, pbSensore.Height);
						
							// MAX_NUM_EXPANDER is added here as a plain pixel offset. The
							// connector strip is 32 pixels wide starting at X - 32, so it spans
							// from the sensor area up to the keypad's left edge at X.
							x = Convert.ToInt16(CalcolaPosizioneYTastiera(quale) + MAX_NUM_EXPANDER + 30 * j);
							i = Convert.ToInt16(CalcolaPosizioneXTastiera(quale) - 32);
							e.Graphics.DrawImage(pbConnessioniO.Image, i, x, 32 , pbConnessioniO.Height);
						}
						else
						{
							// SENS DX
							i = Convert.ToInt16(CalcolaPosizioneXTastiera(quale) - 32);
							e.Graphics.DrawImage(pbSensore.Image, i, x, pbSensore.Width, pbSensore.Height);

							// The right-hand layout uses a vertical step of 25 per terminal and a
							// 10-pixel strip from X - 10 to X.
							x = Convert.ToInt16(CalcolaPosizioneYTastiera(quale) + MAX_NUM_EXPANDER + 25 * j);
							i = Convert.ToInt16(CalcolaPosizioneXTastiera(quale) - 10);
							e.Graphics.DrawImage(pbConnessioniO.Image, i, x, 10, pbConnessioniO.Height);
						}

						break;
					case 3:// BADENIA
						// The Badenia, I/O and double-balance cases repeat the sensor layout with
						// a vertical step of width plus 10 and a 50-pixel left shift. Their drawn
						// height is taken from pbMorsettoOFFV, so these devices share the
						// terminal's height rather than their own image's.
						x = Convert.ToInt16(CalcolaPosizioneYTastiera(quale) + 30 + (pbMorsettoOFFV.Width + 10) * j);
				
						if (j % 2 == 0)
						{
							// BADENIA SX
							i = Convert.ToInt16(CalcolaPosizioneXTastiera(quale) - 50);
							e.Graphics.DrawImage(pbBadenia.Image, i, x, pbBadenia.Width, pbMorsettoOFFV.Height);
						
							x = Convert.ToInt16(CalcolaPosizioneYTastiera(quale) + MAX_NUM_EXPANDER + 30 * j);
							// The 20-pixel strip from X - 20 to X bridges the 30 pixels of device
							// image shifted left of the keypad, closing the gap to the keypad
							// edge.
							i = Convert.ToInt16(CalcolaPosizioneXTastiera(quale) - 20);
							e.Graphics.DrawImage(pbConnessioniO.Image, i, x, 20, pbConnessioniO.Height);
						}
						else
						{
							// BADENIA DX
							i = Convert.ToInt16(CalcolaPosizioneXTastiera(quale) - 32);
							e.Graphics.DrawImage(pbBadenia.Image, i, x, pbBadenia.Width, pbMorsettoOFFV.Height);

							x = Convert.ToInt16(CalcolaPosizioneYTastiera(quale) + MAX_NUM_EXPANDER + 25 * j);
							// The right-hand variant draws only a 3-pixel stub starting at X - 2.
							i = Convert.ToInt16(CalcolaPosizioneXTastiera(quale) - 2);
							e.Graphics.DrawImage(pbConnessioniO.Image, i, x, 3, pbConnessioniO.Height);
						}

						break;
					case 4:// INGRESSO E USCITA
						x = Convert.ToInt16(CalcolaPosizioneYTastiera(quale) + 30 + (pbMorsettoOFFV.Width + 10) * j);
				
						if (j % 2 == 0)
						{
							// SENS DX
							i = Convert.ToInt16(CalcolaPosizioneXTastiera(quale) - 50);
							e.Graphics.DrawImage(pbIO.Image, i, x, pbIO.Width, pbMorsettoOFFV.Height);
						
							x = Convert.ToInt16(CalcolaPosizioneYTastiera(quale) + MAX_NUM_EXPANDER + 30 * j);
							i = Convert.ToInt16(CalcolaPosizioneXTastiera(quale) - 20);
							e.Graphics.DrawImage(pbConnessioniO.Image, i, x, 20, pbConnessioniO.Height);
						}
						else
						{
							// SENS SX
							i = Convert.ToInt16(CalcolaPosizioneXTastiera(quale) - 32);
							e.Graphics.DrawImage(pbIO.Image, i, x, pbIO.Width, pbMorsettoOFFV.Height);

							x = Convert.ToInt16(CalcolaPosizioneYTastiera(quale) + MAX_NUM_EXPANDER + 25 * j);
							i = Convert.ToInt16(CalcolaPosizioneXTastiera(quale) - 2);
							e.Graphics.DrawImage(pbConnessioniO.Image, i, x, 3, pbConnessioniO.Height);
						}

						break;
					case 5:// DOPPIO BILANCIAMENTO
						x = Convert.ToInt16(CalcolaPosizioneYTastiera(quale) + 30 + (pbMorsettoOFFV.Width + 10) * j);
				
						if (j % 2 == 0)
						{
							// DOUBLE SX
							i = Convert.ToInt16(CalcolaPosizioneXTastiera(quale) - 50);
							e.Graphics.DrawImage(pbDouble.Image, i, x, pbDouble.Width, pbMorsettoOFFV.Height);
						
							x = Convert.ToInt16(CalcolaPosizioneYTastiera(quale) + MAX_NUM_EXPANDER + 30 * j);
							i = Convert.ToInt16(CalcolaPosizioneXTastiera(quale) - 20);
							e.Graphics.DrawImage(pbConnessioniO.Image, i, x, 20, pbConnessioniO.Height);
						}
						else
						{
							// DOUBLE DX
							i = Convert.ToInt16(CalcolaPosizioneXTastiera(quale) - 32);
							e.Graphics.DrawImage(pbDouble.Image, i, x, pbDouble.Width, pbMorsettoOFFV.Height);

							x = Convert.ToInt16(CalcolaPosizioneYTastiera(quale) + MAX_NUM_EXPANDER + 25 * j);
							i = Convert.ToInt16(CalcolaPosizioneXTastiera(quale) - 2);
							e.Graphics.DrawImage(pbConnessioniO.Image, i, x, 3, pbConnessioniO.Height);
						}
						break;
				}
			}
		}
		/// <summary>
		/// Draws expansion board quale with five terminals along its bottom edge, using the same 0
		/// to 5 terminal codes as the keypad. conf must hold at least five digit characters, read
		/// left to right as terminals 0 to 4. A disabled board uses the D image, and radio boards
		/// get a status icon over the board.
		/// </summary>
		private void DrawEspansione(PaintEventArgs e, short quale, string conf, bool Abilitato, bool viaradio)
		{
			short i = 0;
			short x = 0;

			i = CalcolaPosizioneXEspansione(quale);
			x = CalcolaPosizioneYEspansione(quale);

			// Espansione
			if (!Abilitato)
				e.Graphics.DrawImage(pbEspansioneD.Image, i, x, pbEspansioneD.Width, pbEspansioneD.Height);
			else
				e.Graphics.DrawImage(pbEspansione.Image, i, x, pbEspansione.Width, pbEspansione.Height);
			
			// The radio icon is drawn over the board at the same origin. Convert.ToByte throws
			// OverflowException when quale is negative or above 255. When the bit test fails, the
			// off icon is still sized from PBwireless, so both icons occupy the same box.
			if (viaradio)
			{
				if (myLib.general.IsBitSet64(_ram.expander.presenti, Convert.ToByte(quale)))
					e.Graphics.DrawImage(PBwireless.Image, i, x, PBwireless.Width, PBwireless.Height);
				else
					e.Graphics.DrawImage(pbWirelessoff.Image, i, x, PBwireless.Width, PBwireless.Height);
			}

			// Terminals are spaced horizontally by the off-terminal width plus 2. For example,
			// with a 20-pixel-wide terminal image, terminal 3 starts at X + 66.
			for (int j = 0; j < 5; j++)
			{
				switch (Convert.ToInt16(conf.Substring(j, 1)))
				{
					case 0:// Morsetto OFF
						i = Convert.ToInt16(CalcolaPosizioneXEspansione(quale) + (pbMorsettoOFFO.Width + 2) * j);
						// Off terminals sit inside the board, 2 pixels above its bottom edge.
						x = Convert.ToInt16(CalcolaPosizioneYEspansione(quale) + pbEspansione.Height - pbMorsettoOFFO.Height - 2);
						e.Graphics.DrawImage(pbMorsettoOFFO.Image, i, x, pbMorsettoOFFO.Width, pbMorsettoOFFO.Height);
						break;
					case 1:	// Terminale LIBERO
						// non fa nulla nel buffer
						break;
					case 2:// SENSORE
						i = Convert.ToInt16(CalcolaPosizioneXEspansione(quale) -5 + (pbMorsettoOFFO.Width + 2) * j);

						// Even terminals hang their device 5 pixels below the board and odd ones
						// 37 pixels below, staggering neighbours into two rows. Each vertical
						// connector is as tall as that drop (5 or 37), so it runs from the board's
						// bottom edge down to the device.
						if (j % 2 == 0)
						{
							// SENS SX
							x = Convert.ToInt16(CalcolaPosizioneYEspansione(quale) + pbEspansione.Height + 5);
							e.Graphics.DrawImage(pbSensore.Image, i, x, pbSensore.Width, pbSensore.Height);
						
							// CONNESSIONI
							x = Convert.ToInt16(CalcolaPosizioneYEspansione(quale) + pbEspansione.Height);
							// The connector x is 11 pixels right of the sensor's left edge (-5
							// versus +6) and is the same for both rows.
							i = Convert.ToInt16(CalcolaPosizioneXEspansione(quale) + 6 + (pbMorsettoOFFO.Width + 2) * j);
							e.Graphics.DrawImage(pbConnessioniV.Image, i, x, pbConnessioniV.Width, 5);
						}
						else
						{
							// SENS DX
							x = Convert.ToInt16(CalcolaPosizioneYEspansione(quale) + pbEspansione.Height + 37);
							e.Graphics.DrawImage(pbSensore.Image, i, x, pbSensore.Width, pbSensore.Height);

							// CONNESSIONI
							x = Convert.ToInt16(CalcolaPosizioneYEspansione(quale) + pbEspansione.Height);
							i = Convert.ToInt16(CalcolaPosizioneXEspansione(quale) + 6 + (pbMorsettoOFFO.Width + 2) * j);
							e.Graphics.DrawImage(pbConnessioniV.Image, i, x, pbConnessioniV.Width, 37);
						}

						break;
					case 3:// BADENIA
						// Non-sensor devices start one pixel further left (-6) than the sensor,
						// while their connector stays at +6.
						i = Convert.ToInt16(CalcolaPosizioneXEspansione(quale) -6 + (pbMorsettoOFFO.Width + 2) * j);
				
						if (j % 2 == 0)
						{
							// BADENIA SX
							x = Convert.ToInt16(CalcolaPosizioneYEspansione(quale) + pbEspansione.Height + 5);
							e.Graphics.DrawImage(pbBadenia.Image, i, x, pbBadenia.Width, pbMorsettoOFFO.Height);
						
							// CONNESSIONI
							x = Convert.ToInt16(CalcolaPosizioneYEspansione(quale) + pbEspansione.Height);
							i = Convert.ToInt16(CalcolaPosizioneXEspansione(quale) + 6 + (pbMorsettoOFFO.Width + 2) * j);
							e.Graphics.DrawImage(pbConnessioniV.Image, i, x, pbConnessioniV.Width, 5);
						}
						else
						{
							// BADENIA DX
							x = Convert.ToInt16(CalcolaPosizioneYEspansione(quale) + pbEspansione.Height + 37);
							e.Graphics.DrawImage(pbBadenia.Image, i, x, pbBadenia.Width, pbMorsettoOFFO.Height);

							// CONNESSIONI
							x = Convert.ToInt16(CalcolaPosizioneYEspansione(quale) + pbEspansione.Height);
							i = Convert.ToInt16(CalcolaPosizioneXEspansione(quale) + 6 + (pbMorsettoOFFO.Width + 2) * j);
							e.Graphics.DrawImage(pbConnessioniV.Image, i, x, pbConnessioniV.Width, 37);
						}

						break;
					case 4:// APERTURA E CHIUSURA
						i = Convert.ToInt16(CalcolaPosizioneXEspansione(quale) - 6 + (pbMorsettoOFFO.Width + 2) * j);
				
						if (j % 2 == 0)
						{
							// SENS DX
							x = Convert.ToInt16(CalcolaPosizioneYEspansione(quale) + pbEspansione.Height + 5);
							e.Graphics.DrawImage(pbIO.Image, i, x, pbIO.Width, pbMorsettoOFFO.Height);
						
							// CONNESSIONI
							x = Convert.ToInt16(CalcolaPosizioneYEspansione(quale) + pbEspansione.Height);
							i = Convert.ToInt16(CalcolaPosizioneXEspansione(quale) + 6 + (pbMorsettoOFFO.Width + 2) * j);
							e.Graphics.DrawImage(pbConnessioniV.Image, i, x, pbConnessioniV.Width, 5);
						}
						else
						{
							// SENS SX
							x = Convert.ToInt16(CalcolaPosizioneYEspansione(quale) + pbEspansione.Height + 37);
							e.Graphics.DrawImage(pbIO.Image, i, x, pbIO.Width, pbMorsettoOFFO.Height);

							// CONNESSIONI
							x = Convert.ToInt16(CalcolaPosizioneYEspansione(quale) + pbEspansione.Height);
							i = Convert.ToInt16(CalcolaPosizioneXEspansione(quale) + 6 + (pbMorsettoOFFO.Width + 2) * j);
							e.Graphics.DrawImage(pbConnessioniV.Image, i, x, pbConnessioniV.Width, 37);
						}
						break;
					case 5:// DOPPIO BILANCIAMENTO
						i = Convert.ToInt16(CalcolaPosizioneXEspansione(quale) - 6 + (pbMorsettoOFFO.Width + 2) * j);
				
						if (j % 2 == 0)
						{
							// DOUBLE SX
							x = Convert.ToInt16(CalcolaPosizioneYEspansione(quale) + pbEspansione.Height + 5);
							e.Graphics.DrawImage(pbDouble.Image, i, x, pbDouble.Width, pbMorsettoOFFO.Height);
						
							// CONNESSIONI
							x = Convert.ToInt16(CalcolaPosizioneYEspansione(quale) + pbEspansione.Height);
							i = Convert.ToInt16(CalcolaPosizioneXEspansione(quale) + 6 + (pbMorsettoOFFO.Width + 2) * j);
							e.Graphics.DrawImage(pbConnessioniV.Image, i, x, pbConnessioniV.Width, 5);
						}
						else
						{
							// DOUBLE DX
							x = Convert.ToInt16(CalcolaPosizioneYEspansione(quale) + pbEspansione.Height + 37);
							e.Graphics.DrawImage(pbDouble.Image, i, x, pbDouble.Width, pbMorsettoOFFO.Height);

							// CONNESSIONI
							x = Convert.ToInt16(CalcolaPosizioneYEspansione(quale) + pbEspansione.Height);
							i = Convert.ToInt16(CalcolaPosizioneXEspansione(quale) + 6 + (pbMorsettoOFFO.Width + 2) * j);
							e.Graphics.DrawImage(pbConnessioniV.Image, i, x, pbConnessioniV.Width, 37);
						}
						break;
				}
			}
		}
		/// <summary>
		/// Draws the 10Z panel at the fixed origin (20, 5), followed by N_TTX configurable
		/// terminals taken from conf. It then draws three Badenia devices that do not depend on
		/// conf. conf must hold at least N_TTX digit characters or Substring throws.
		/// </summary>
		private void DrawCentrale10Z(PaintEventArgs e, string conf)
		{
			short i;
			short x = 0;

			i = 20;
			x = 5;

			e.Graphics.DrawImage(pbCentrale10Z.Image, i, x, pbCentrale10Z.Width, pbCentrale10Z.Height);

			for (int j = 0; j < N_TTX; j++)
			{
				switch (Convert.ToInt16(conf.Substring(j, 1)))
				{
					case 0:// Morsetto OFF
						// Off terminals start at x = 88 with a pitch of the off-terminal width
						// plus 3. They sit 2 pixels above the panel's bottom edge (5 + panel
						// height - terminal height - 2).
						i = Convert.ToInt16(88 + (pbMorsettoOFFO.Width + 3) * j);
						x = Convert.ToInt16(5 + pbCentrale10Z.Height - pbMorsettoOFFO.Height - 2);
						e.Graphics.DrawImage(pbMorsettoOFFO.Image, i, x, pbMorsettoOFFO.Width, pbMorsettoOFFO.Height);
						break;
					case 1:	// Terminale LIBERO
						// non fa nulla nel buffer
						break;
					case 2:// SENSORE
						// Devices start 8 pixels left of the matching off terminal (80 versus 88),
						// and their connectors 4 pixels right of it (92).
						i = Convert.ToInt16(80 + (pbMorsettoOFFO.Width + 3) * j);

						if (j % 2 == 0)
						{
							// SENS SX
							x = Convert.ToInt16(5 + pbCentrale10Z.Height + N_TTX);
							e.Graphics.DrawImage(pbSensore.Image, i, x, pbSensore.Width, pbSensore.Height);
						
							// CONNESSIONI
							x = Convert.ToInt16(5 + pbCentrale10Z.Height);
							i = Convert.ToInt16(92 + (pbMorsettoOFFO.Width + 3) * j);
							e.Graphics.DrawImage(pbConnessioniV.Image, i, x, pbConnessioniV.Width, N_TTX);
						}
						else
						{
							// SENS DX
							x = Convert.ToInt16(5 + pbCentrale10Z.Height + 50);
							e.Graphics.DrawImage(pbSensore.Image, i, x, pbSensore.Width, pbSensore.Height);

							// CONNESSIONI
							x = Convert.ToInt16(5 + pbCentrale10Z.Height);
							i = Convert.ToInt16(92 + (pbMorsettoOFFO.Width + 3) * j);
							e.Graphics.DrawImage(pbConnessioniV.Image, i, x, pbConnessioniV.Width, 50);
						}

						break;
					case 3:// BADENIA
						i = Convert.ToInt16(80 + (pbMorsettoOFFO.Width + 3) * j);
				
						if (j % 2 == 0)
						{
							// BADENIA SX
							x = Convert.ToInt16(5 + pbCentrale10Z.Height + N_TTX);
							e.Graphics.DrawImage(pbBadenia.Image, i, x, pbBadenia.Width, pbMorsettoOFFO.Height);
						
							x = Convert.ToInt16(5 + pbCentrale10Z.Height);
							i = Convert.ToInt16(92 + (pbMorsettoOFFO.Width + 3) * j);
							e.Graphics.DrawImage(pbConnessioniV.Image, i, x, pbConnessioniV.Width, N_TTX);
						}
						else
						{
							// BADENIA DX
							x = Convert.ToInt16(5 + pbCentrale10Z.Height + 50);
							e.Graphics.DrawImage(pbBadenia.Image, i, x, pbBadenia.Width, pbMorsettoOFFO.Height);

							x = Convert.ToInt16(5 + pbCentrale10Z.Height);
							i = Convert.ToInt16(92 + (pbMorsettoOFFO.Width + 3) * j);
							e.Graphics.DrawImage(pbConnessioniV.Image, i, x, pbConnessioniV.Width, 50);
						}

						break;
					case 4:// INGRESSO E USCITA
						i = Convert.ToInt16(80 + (pbMorsettoOFFO.Width + 3) * j);
				
						if (j % 2 == 0)
						{
							// SENS DX
							x = Convert.ToInt16(5 + pbCentrale10Z.Height + N_TTX);
							e.Graphics.DrawImage(pbIO.Image, i, x, pbIO.Width, pbMorsettoOFFO.Height);
						
							x = Convert.ToInt16(5 + pbCentrale10Z.Height);
							i = Convert.ToInt16(92 + (pbMorsettoOFFO.Width + 3) * j);
							e.Graphics.DrawImage(pbConnessioniV.Image, i, x, pbConnessioniV.Width, N_TTX);
						}
						else
						{
							// SENS SX
							x = Convert.ToInt16(5 + pbCentrale10Z.Height + 50);
							e.Graphics.DrawImage(pbIO.Image, i, x, pbIO.Width, pbMorsettoOFFO.Height);

							x = Convert.ToInt16(5 + pbCentrale10Z.Height);
							i = Convert.ToInt16(92 + (pbMorsettoOFFO.Width + 3) * j);
							e.Graphics.DrawImage(pbConnessioniV.Image, i, x, pbConnessioniV.Width, 50);
						}

						break;
					case 5:// DOPPIO BILANCIAMENTO
						i = Convert.ToInt16(80 + (pbMorsettoOFFO.Width + 3) * j);
				
						if (j % 2 == 0)
						{
							// DOUBLE SX
							x = Convert.ToInt16(5 + pbCentrale10Z.Height + N_TTX);
							e.Graphics.DrawImage(pbDouble.Image, i, x, pbDouble.Width, pbMorsettoOFFO.Height);
						
							x = Convert.ToInt16(5 + pbCentrale10Z.Height);
							i = Convert.ToInt16(92 + (pbMorsettoOFFO.Width + 3) * j);
							e.Graphics.DrawImage(pbConnessioniV.Image, i, x, pbConnessioniV.Width, N_TTX);
						}
						else
						{
							// DOUBLE DX
							x = Convert.ToInt16(5 + pbCentrale10Z.Height + 50);
							e.Graphics.DrawImage(pbDouble.Image, i, x, pbDouble.Width, pbMorsettoOFFO.Height);

							x = Convert.ToInt16(5 + pbCentrale10Z.Height);
							i = Convert.ToInt16(92 + (pbMorsettoOFFO.Width + 3) * j);
							e.Graphics.DrawImage(pbConnessioniV.Image, i, x, pbConnessioniV.Width, 50);
						}
						break;
				}
			}

			// The three extra Badenia devices sit left of the configurable terminals, at x = 13,
			// 13 + pitch and 13 + 2·pitch. They alternate rows like the loop above: j = 0 and 2
			// use the N_TTX drop, and j = 1 uses the 50-pixel drop. Each connector sits 12 pixels
			// right of its device (25 versus 13).
			for (int j = 0; j < 3; j++)
			{
				i = Convert.ToInt16(13 + (pbMorsettoOFFO.Width + 3) * j);
				
				if (j % 2 == 0)
				{
					// BADENIA SX
					x = Convert.ToInt16(5 + pbCentrale10Z.Height + N_TTX);
					e.Graphics.DrawImage(pbBadenia.Image, i, x, pbBadenia.Width, pbMorsettoOFFO.Height);

					x = Convert.ToInt16(5 + pbCentrale10Z.Height);
					i = Convert.ToInt16(25 + (pbMorsettoOFFO.Width + 3) * j);
					e.Graphics.DrawImage(pbConnessioniV.Image, i, x, pbConnessioniV.Width, N_TTX);
				}
				else
				{
					// BADENIA DX
					x = Convert.ToInt16(5 + pbCentrale10Z.Height + 50);
					e.Graphics.DrawImage(pbBadenia.Image, i, x, pbBadenia.Width, pbMorsettoOFFO.Height);

					x = Convert.ToInt16(5 + pbCentrale10Z.Height);
					i = Convert.ToInt16(25 + (pbMorsettoOFFO.Width + 3) * j);
					e.Graphics.DrawImage(pbConnessioniV.Image, i, x, pbConnessioniV.Width, 50);
				}
			}

		}

		// Evento PAINT del panel
		private void pnlDrawing_Paint(object sender, PaintEventArgs e)
		{
			// Every repaint redraws all components in array order, so a later component paints
			// over an earlier one where they overlap. The device code picks the routine: 0 main
			// panel, 1 keypad, 2 expansion, 3 10Z. Any other code, including the -1 that
			// EsisteDevice treats as empty, draws nothing.
			for (int i = 0; i < currimpianto.componenti.Length; i++)
			{
				switch (currimpianto.componenti[i].device)
				{
					case 0: // centrale
						DrawCentrale(e, currimpianto.componenti[i].terminali);
						break;
					case 1: // tastiera
						// ord is narrowed with Convert.ToInt16, which throws OverflowException
						// outside the short range. terminali becomes the conf string read digit by
						// digit.
						DrawTastiera(e, Convert.ToInt16(currimpianto.componenti[i].ord), currimpianto.componenti[i].terminali, currimpianto.componenti[i].Abilitato);
						break;
					case 2: // espansione
						DrawEspansione(e, Convert.ToInt16(currimpianto.componenti[i].ord), currimpianto.componenti[i].terminali, currimpianto.componenti[i].Abilitato, currimpianto.componenti[i].ViaRadio);
						break;
					case 3: // 10Z
						DrawCentrale10Z(e, currimpianto.componenti[i].terminali);
						break;
				}

			}
		}

		// Controllo la presenza dell'elemento
		private bool EsisteDevice(short Indice)
		{
			// verifico la presenza di un dispositivo con indice = Indice

			try
			{
				// Any device code other than -1 counts as present, including other negative
				// values. An index outside the array, such as Indice = -1, or a null componenti
				// throws and lands in the catch, so the method reports false instead of failing.
				if (currimpianto.componenti[Indice].device != -1)	// >=0 OK; = -1 Nessuno
					return true;
				else
					return false;
			}
			catch (Exception)
			{
				return false;
			}
		}

		#endregion		// LIVING IMPIANTO
	}

}
