/*
 * Turns a tagged paragraph string into positioned text runs grouped by line, plus underline and
 * overline spans, and separately wraps and pads plain text to the page width. LayoutRuns makes
 * four passes over shared locals: it splits characters into word and tag tokens, folds tags into a
 * running style and color to build TextRun objects, places runs left to right with wrapping
 * against settings.Width(), then optionally justifies lines and derives decoration spans from
 * final positions. WrapLines breaks plain text at spaces by measuring growing substrings, and
 * FitLine pads each broken line's word gaps.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Genel;

namespace nDocument
{
    public partial class DocView : System.Windows.Forms.UserControl
    {
    internal partial class DocBlock
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private List<List<TextRun>> LayoutRuns(String text,Boolean justify, Graphics graphics, PageLayout settings, out List<List<Vec2f>>[] decorations) {
        // Whitespace-only text yields one line holding a 10-wide blank run, and each decoration
        // kind gets one empty list, so callers can index decorations by line as in the normal
        // path.
        if (text.Trim() == "") {
            TextRun blankRun= new TextRun(TextRun.RunStyle.None,0," ",settings);
            blankRun.PositionX = 0; blankRun.Width = 10;
            List<TextRun> blankLine = new List<TextRun>();
            blankLine.Add(blankRun);
            List<List<TextRun>> blankLines = new List<List<TextRun>>();
            blankLines.Add(blankLine);
            decorations = new List<List<Vec2f>>[] { new List<List<Vec2f>>(),new List<List<Vec2f>>() };
            decorations[0].Add(new List<Vec2f>()); decorations[1].Add(new List<Vec2f>());
            return blankLines;
        }
        // Tokens are strings (words) or Int32 codes: 0 is a space, ±1..±6 open/close bold, italic,
        // underline, superscript, subscript and overline, 100+n selects color n, -100 resets
        // color, and 400+n is a fixed spacer of n space widths.
        char[] chars = text.ToCharArray();
        List<Object> tokens = new List<Object>();
        String word = "";
        foreach (char ch in chars) { 
            if (ch == ' ') { 
                if (word != "") { tokens.Add(word); word = ""; }
                tokens.Add(0) ; 
            } else {
                // A tab becomes the spacer tag <s5>, which ends with '>' and so is converted by
                // the checks below in the same iteration.
                if (ch== '\t') { word += "<s5>"; }
                else { word += ch; }

                // Tags are recognized only when the word ends with '>'; text before the tag is
                // flushed as its own word first, and an unrecognized tag stays in the word as
                // literal text.
                if (word.EndsWith(">")) {
                // <s> and <ss> are rewritten to <s5> and <s10> so the generic <sN> branch parses
                // them.
                if (word.EndsWith("<s>")) { word = word.Substring(0, word.Length - 1) + "5>"; }
                else if (word.EndsWith("<ss>")) { word = word.Substring(0, word.Length - 2) + "10>"; }

                if (word.EndsWith("<b>")) { if (word.Length > 3) { tokens.Add(word.Substring(0, word.Length - 3)); } word = ""; tokens.Add(1); }
                else if (word.EndsWith("</b>")) { if (word.Length > 4) { tokens.Add(word.Substring(0, word.Length - 4)); } word = ""; tokens.Add(-1); }
                else if (word.EndsWith("<i>")) { if (word.Length > 3) { tokens.Add(word.Substring(0, word.Length - 3)); } word = ""; tokens.Add(2); }
                else if (word.EndsWith("</i>")) { if (word.Length > 4) { tokens.Add(word.Substring(0, word.Length - 4)); } word = ""; tokens.Add(-2); }
                else if (word.EndsWith("<u>")) { if (word.Length > 3) { tokens.Add(word.Substring(0, word.Length - 3)); } word = ""; tokens.Add(3); }
                else if (word.EndsWith("</u>")) { if (word.Length > 4) { tokens.Add(word.Substring(0, word.Length - 4)); } word = ""; tokens.Add(-3); }
                else if (word.EndsWith("<o>")) { if (word.Length > 3) { tokens.Add(word.Substring(0, word.Length - 3)); } word = ""; tokens.Add(6); }
                else if (word.EndsWith("</o>")) { if (word.Length > 4) { tokens.Add(word.Substring(0, word.Length - 4)); } word = ""; tokens.Add(-6); }
                else if (word.EndsWith("<^>")) { if (word.Length > 3) { tokens.Add(word.Substring(0, word.Length - 3)); } word = ""; tokens.Add(4); }
                else if (word.EndsWith("</^>")) { if (word.Length > 4) { tokens.Add(word.Substring(0, word.Length - 4)); } word = ""; tokens.Add(-4); }
                else if (word.EndsWith("<_>")) { if (word.Length > 3) { tokens.Add(word.Substring(0, word.Length - 3)); } word = ""; tokens.Add(5); }
                else if (word.EndsWith("</_>")) { if (word.Length > 4) { tokens.Add(word.Substring(0, word.Length - 4)); } word = ""; tokens.Add(-5); }
                else if (word.EndsWith("<cRED>")) { if (word.Length > 6) { tokens.Add(word.Substring(0, word.Length - 6)); } word = ""; tokens.Add(1 + 100); }
                else if (word.EndsWith("<cGREEN>")) { if (word.Length > 8) { tokens.Add(word.Substring(0, word.Length - 8)); } word = ""; tokens.Add(3 + 100); }
                else if (word.EndsWith("<cBLUE>")) { if (word.Length > 7) { tokens.Add(word.Substring(0, word.Length - 7)); } word = ""; tokens.Add(5 + 100); }
                else if (word.EndsWith("<cORANGE>")) { if (word.Length > 9) { tokens.Add(word.Substring(0, word.Length - 9)); } word = ""; tokens.Add(30 + 100); }
                else if (word.EndsWith("<cPURPLE>")) { if (word.Length > 9) { tokens.Add(word.Substring(0, word.Length - 9)); } word = ""; tokens.Add(6 + 100); }
                else if (word.EndsWith("<cGRAY>")) { if (word.Length > 7) { tokens.Add(word.Substring(0, word.Length - 7)); } word = ""; tokens.Add(9 + 100); }
                else if (word.Contains("<c")) {
                    // Example: "x<c12>" gives tagStart 1, parses "12", and emits "x" then 112; an
                    // unparsable number leaves the characters in the word.
                    int tagStart = word.LastIndexOf("<c"); int numStart = tagStart + 2;
                    Int32 value;
                    if (Int32.TryParse(word.Substring(numStart, word.Length - numStart - 1), out value)) {
                        if (tagStart > 0) { tokens.Add(word.Substring(0, tagStart)); }
                        word = "";
                        tokens.Add(value + 100);
                    }
                }
                else if (word.EndsWith("</c>")) { if (word.Length > 4) { tokens.Add(word.Substring(0, word.Length - 4)); } word = ""; tokens.Add(-100); }
                else if (word.Contains("<s")) {
                    int tagStart = word.LastIndexOf("<s"); int numStart = tagStart + 2;
                    Int32 value;
                    // A failed parse leaves value 0, so only 1..200 are accepted; "<s5>" emits
                    // 405.
                    Int32.TryParse(word.Substring(numStart, word.Length - numStart - 1), out value);
                    if (value > 0 &&value<=200) {
                        if (tagStart > 0) { tokens.Add(word.Substring(0, tagStart)); }
                        word = "";
                        tokens.Add(value+400);
                    }
                }
                }
                }
            }
        if (word != "") { tokens.Add(word); }

        List<TextRun> runs = new List<TextRun>();
        // Style and color apply to every following word until changed; consecutive spaces only
        // bump a counter, so they collapse into one gap.
        TextRun.RunStyle style = TextRun.RunStyle.None;
            int spaces = 0;
        byte color = TextRun.DefaultColorIndex;
        foreach (Object token in tokens) {
            if (token.GetType() == typeof(Int32)) {
                int code = (int) token;
                switch (code) {
                    case -100:
                        color = TextRun.DefaultColorIndex;
                        break;
                    case 0:
                        spaces++;
                        break;
                    case 1:
                        style |= TextRun.RunStyle.Bold;
                        break;
                    case -1:
                        // A close tag for an inactive style is ignored; otherwise XOR clears just
                        // that bit.
                        if ((style & TextRun.RunStyle.Bold) == 0) { break; }
                        style ^= TextRun.RunStyle.Bold;
                        break;
                    case 2:
                        style |= TextRun.RunStyle.Italic;
                        break;
                    case -2:
                        if ((style & TextRun.RunStyle.Italic) == 0) { break; }
                        style ^= TextRun.RunStyle.Italic;
                        break;
                    case 3:
                        style |= TextRun.RunStyle.Underline;
                        break;
                    case -3:
                        if ((style & TextRun.RunStyle.Underline) == 0) { break; }
                        style ^= TextRun.RunStyle.Underline;
                        break;
                    case 4:
                        style |= TextRun.RunStyle.Superscript;
                        break;
                    case -4:
                        if ((style & TextRun.RunStyle.Superscript) == 0) { break; }
                        style ^= TextRun.RunStyle.Superscript;
                        break;
                    case 5:
                        style |= TextRun.RunStyle.Subscript;
                        break;
                    case -5:
                        if ((style & TextRun.RunStyle.Subscript) == 0) { break; }
                        style ^= TextRun.RunStyle.Subscript;
                        break;
                    case 6:
                        style |= TextRun.RunStyle.Overline;
                        break;
                    case -6:
                        if ((style & TextRun.RunStyle.Overline) == 0) { break; }
                        style ^= TextRun.RunStyle.Overline;
                        break;
                    default:
                        // 100..355 maps back to color byte 0..255, and 400..600 to a Spacer whose
                        // ColorIndex carries the width count; any other code throws.
                        if (code > 99 && code < 356) {
                            color = (byte)(code - 100);
                        } else if (code > 399 && code < 601) {
                            runs.Add(new TextRun(TextRun.RunStyle.Spacer, (byte)(code - 400), "",settings));
                        } else {
                            throw new Exception();
                        }
                        break;
                }
            } else {
                // Pending spaces become one zero-count Spacer before the word, which layout turns
                // into a SpaceBefore flag.
                if (spaces > 0) { runs.Add(new TextRun(TextRun.RunStyle.Spacer, 0, "", settings)); spaces = 0; }
                runs.Add(new TextRun(style, color, token.ToString(),settings));
            }
        }

        float lineWidth = settings.Width();
        // Example: a 10pt NormalFont gives spaceWidth 6, so a <s5> spacer advances x by 30.
        float spaceWidth = settings.NormalFont.Size * 0.6f;
        List<List<TextRun>> lines = new List<List<TextRun>>();
        List<TextRun> line = new List<TextRun>();
        lines.Add(line);
        float x = 0;
        // Spacer runs are consumed here and never added to a line; x is the pen position within
        // the current line.
        for (int count = runs.Count, idx = 0; idx < count; idx++) {
            TextRun run = runs[idx];
            if (run.GetStyle() == TextRun.RunStyle.Spacer) {
                // Counted spacers move the pen directly; a zero-count gap instead flags the next
                // run, so the gap is added only when that run lands on the same line.
                if (run.ColorIndex > 0) { x += run.ColorIndex * spaceWidth; } else {
                    int next = idx + 1;
                    if (next != count) { runs[next].SetSpaceBefore(true); }
                }
            } else {
                if (((int)run.GetStyle() & (int)TextRun.RunStyle.SpaceBefore) >0) { x += spaceWidth; }
                run.Width = MeasureTextBounds(graphics, run.Text, run.GetFont(settings)).Right+1f;
                float end = x + run.Width;
                // On overflow the run starts a new line at x 0 and loses SpaceBefore, so the line
                // starts flush and justification counts no gap there; the Count check avoids
                // leaving an empty first line.
                if (end > lineWidth) { x = 0; end = run.Width; if (line.Count > 0) { line = new List<TextRun>(); lines.Add(line); } run.SetSpaceBefore(false); }
                run.PositionX = x;
                line.Add(run);
                x = end;
            }
        }

        	// Slack is spread over word gaps: with lineWidth 500 and a line ending at 435, free is
        	// 60; with 3 gaps step is 20, so runs after the first gap shift 20, after the second
        	// 40, after the third 60, and earlier runs stay put.
        	if (justify) {
                List<TextRun> lastLine= lines[lines.Count - 1];
                foreach (List<TextRun> current in lines) {
					// A line is empty only when the text held tags but no words.
					if (current.Count == 0) { continue; }
					int gapCount = 0;
					foreach (TextRun r in current) { if (((int) r.GetStyle() & (int) TextRun.RunStyle.SpaceBefore) > 0) { gapCount++; } }
					float used = current[current.Count - 1].PositionX + current[current.Count - 1].Width;
					float free = lineWidth - used - 5;
					// A final line with more than 70 units free is left ragged instead of
					// stretched.
					if (free > 70 && current==lastLine) { continue; }
					if (gapCount != 0) {
						float step = free / gapCount;
						int seen = 0;
						foreach (TextRun r in current) { if (((int) r.GetStyle() & (int) TextRun.RunStyle.SpaceBefore) > 0) { seen++; } if (seen > 0) { r.PositionX += seen * step; } }
					}
				}
			}

        // Built after justification so spans use final positions; index 0 holds underlines and 1
        // overlines, each with one list per line, keeping decorations[kind][i] aligned with
        // lines[i].
        decorations = new List<List<Vec2f>>[] { new List<List<Vec2f>>(lines.Count) ,new List<List<Vec2f>>(lines.Count) };
        for (int kind = 0; kind < 2; kind++) {
            List<List<Vec2f>> segmentsByLine = decorations[kind];
            TextRun.RunStyle mask= kind== 0? TextRun.RunStyle.Underline: TextRun.RunStyle.Overline;
            foreach (List<TextRun> current in lines) {
                bool open= false;
                float start= 0;
                List<Vec2f> segments= new List<Vec2f>();
                segmentsByLine.Add(segments);
                int n = current.Count;
                for (int k = 0; k < n;k++) {
                    var r =  current[k];
                    // A span runs from the first marked run's left to the last consecutive marked
                    // run's right edge, covering gaps between them; the first unmarked run closes
                    // it at the previous run's edge.
                    if (open) { if ((r.GetStyle() & mask) ==0) { r =  current[k-1]; segments.Add(new Vec2f(start, r.PositionX+r.Width)); open= false; }}
                    else {if ((r.GetStyle() & mask) !=0) { start= r.PositionX; open= true; }}
                }
                // A span still open is closed at the line's last run, so decorations never cross a
                // line break.
                if (open) { var lastRun = current[n-1]; segments.Add(new Vec2f(start, lastRun.PositionX+lastRun.Width)); }
            }
        }
        return lines;
        }
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private List<string> WrapLines(String text, Graphics graphics, PageLayout settings) {
        // Lines grow one character at a time; start is the current line's first index and
        // lastSpace its latest space, equal to start when none.
        List<string> result = new List<string>();
        int length = text.Length;
        // Empty text becomes one space, which the final step strips, giving a single empty string.
        if (length == 0) { text = " "; length = 1; }
        int lastIndex = length - 1;
        int start = 0;
        int lastSpace = start;
        for (int i = 0; i < length; i++) {
            int len = i - start + 1;
            string s = text.Substring(start, len);
            // The last character ends the loop unmeasured, so the remainder, minus one leading
            // space, is always the final line.
            if (i == lastIndex) {
                if (s.StartsWith(" ")) { s = text.Substring(start + 1, len - 1); }
                result.Add(s); start = i;
            } else if (s.EndsWith(" ")) { lastSpace = i; } else {
                if (DocView.MeasureTextSize(s, settings.NormalFont, graphics).Width >= settings.Width()) {
                    int from, take;
                    // With no space to break at, the line is cut just before character i, which
                    // starts the next line.
                    if (lastSpace == start) { result.Add(text.Substring(start, len - 1)); } else {
                        // Example: in "ab cd ef", overflowing at i 6 with lastSpace 5 takes "ab cd
                        // " and resumes from index 5.
                        if (text.Substring(start, 1) == " ") { from = start + 1; take = lastSpace- start; } else { from = start; take = lastSpace - start + 1; }
                        result.Add(FitLine(text.Substring(from, take),settings,graphics));
                        // Resuming at lastSpace makes the next line start at that space, which the
                        // leading-space checks skip.
                        i = lastSpace;
                    }
                    start = i;
                    lastSpace = start;
                }
            }
        }
        return result;

	}
	// Satırı, kelime aralarına boşluk ekleyerek satır genişliğine yaslar
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private string FitLine(String line, PageLayout settings, Graphics graphics) {
        string[] words = line.Trim().Split(' ');
        if (words.Length < 2) { return line.Trim(); }
        string[] gaps = new string[words.Length - 1];
        for (int k = 0; k < gaps.Length; k++) { gaps[k] = " "; }
        string fitted = line.Trim();
        // Gaps widen one space at a time round-robin (gap 0, 1, 0, ... for three words), so left
        // gaps are at most one wider; the loop returns the last candidate below the width, the
        // unpadded line if the first extra space already reaches it.
        for (int k = 0; ; k = (k + 1) % gaps.Length) {
            gaps[k] += " ";
            string next = words[0];
            for (int w = 1; w < words.Length; w++) { next += gaps[w - 1] + words[w]; }
            if (DocView.MeasureTextSize(next, settings.NormalFont, graphics).Width >= settings.Width()) { return fitted; }
            fitted = next;
        }
	}
    }
    }
}
