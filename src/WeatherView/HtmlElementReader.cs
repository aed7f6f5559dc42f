/*
 * Extracts pieces of HTML by plain string scanning, and downloads images. An element is found by
 * the first occurrence of a literal start text, and the private GetElementOuterText walks tags
 * from there, keeping a list of open tag names until a matching close or '/>' empties it.
 * Splitting children, reading text runs and cutting an element down to its children build on that
 * scan, while attribute and url() values come from regular expressions.
 */
using System;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.IO;

namespace WeatherView
{
    public static class HtmlElementReader
    {
        /// <summary>
        /// Splits the children of one element into their outer HTML, in document order. Each pass
        /// takes the next child's opening tag, up to and including its first '&gt;', as the search
        /// key. It then cuts that child out and keeps the remainder. The loop stops when no '&gt;'
        /// is left, the next child does not close or the last child reaches the end.
        /// </summary>
        public static string[] GetSubElementOuterTexts(string elementHtml)
        {
            // Example: for "<ul><li>a</li><li>b</li></ul>" this gives "<li>a</li><li>b</li>". The
            // key "<li>" yields "<li>a</li>" with readOffset 10, and the remainder "<li>b</li>"
            // yields the second child. Its readOffset of 10 equals the remaining length, which
            // ends the loop.
            string childrenHtml = GetSubElementOuterText(elementHtml);
            List<string> elementList = new List<string>();
            int readOffset = 0;
            while (true)
            {
                int index = childrenHtml.IndexOf('>');
                if (index == -1) break;
                string firstSearchString = childrenHtml.Substring(0, index + 1);
                string outerText = GetElementOuterText(childrenHtml,
                    firstSearchString, out readOffset);
                // readOffset is 0 when no balanced element was found; the rest is not split.
                if (readOffset == 0) break;

                elementList.Add(outerText.Trim());
                if (readOffset >= childrenHtml.Length) break;
                childrenHtml = childrenHtml.Substring(readOffset);
            }

            return elementList.ToArray();
        }

        public static string GetElementPropertyValue(string elementHtml, string propertyName)
        {
            string strPropertyVaule = string.Empty;
            // Removes the tag name with its following space, a '/>' ending, and the greedy span
            // from the first '>' to the last closing tag, leaving only the attribute list.
            string strRemoveRegex = @"(\<[^\<\>\s]+\s)|(/>)|(>.*</.+>)";
            string propertyRegex = "(?i)" + propertyName + "=(?:(\"[^\"]*\")|('[^']*'))";

            // Line breaks and tabs go first because '.' does not match a newline, so content
            // spread over lines would otherwise survive the removal.
            string inputString = elementHtml.Replace("\r", "").Replace("\n", "").Replace("\t", "");
            inputString = Regex.Replace(inputString, strRemoveRegex, "").Trim();
            string match = Regex.Match(inputString, propertyRegex).Value;
            // With no match Value is empty, IndexOf gives -1 and Substring(0) keeps it empty, so
            // the result is an empty string.
            match = match.Substring(match.IndexOf('=') + 1);
            match = match.Trim();
            if (!string.IsNullOrEmpty(match) && (match[0] == '\'' | match[0] == '\"'))
            {
                // Example: for <img src="a.png" alt='x'/> and "src", the attribute text
                // src="a.png" alt='x' matches src="a.png", and every occurrence of the opening
                // quote is removed, giving a.png.
                strPropertyVaule = match.Replace(match.Substring(0, 1), "");
            }

            return strPropertyVaule;
        }



        public static string GetUrl(string proertyValue)
        {
            string url = string.Empty;
            // Example: "background:url(img/a.png) no-repeat" gives img/a.png. Quotes inside the
            // parentheses are kept, and a value without url( ) gives an empty string.
            string urlPattern = @"(?i)Url\([^\(\)]*\)";
            string urlString = Regex.Match(proertyValue, urlPattern).Value;
            if (!string.IsNullOrWhiteSpace(urlString))
            {
                int index1 = urlString.IndexOf('(');
                url = urlString.Substring(index1 + 1, urlString.Length - index1 - 2);
            }
            return url;
        }

        public static string GetSubElementOuterText(string elementOuterText)

        {
            string removeHtml = @"[\r\n\t]";

            string outerText = Regex.Replace(elementOuterText, removeHtml, "");
            // Only the first and last characters are checked; the text between is taken as one
            // element followed by its closing tag.
            if (outerText[0] != '<' || outerText[outerText.Length - 1] != '>')
            {
                throw new ArgumentException("输入的文本不是一个有效的元素!");
            }

            // Example: "<ul><li>a</li>x</ul>" is cut from the second '<' to the last '<' as
            // "<li>a</li>x", then to its last '>' as "<li>a</li>", which drops trailing text. An
            // element with no child tags gives an empty string.
            int startIndex = outerText.IndexOf('<', 1);
            int endIndex = outerText.LastIndexOf('<');
            outerText = outerText.Substring(startIndex, endIndex - startIndex);

            endIndex = outerText.LastIndexOf('>');
            outerText = outerText.Substring(0, endIndex + 1);
            return outerText;
        }

        public static string[] GetElementValueArray(string sourceHtml, string firstSearchString)
        {
            string removeHtmlPattern = @"\<[^\<\>]*\>";
            string removeStr = @"[\r\n\t]";

            string elementOuterText = GetElementOuterText(sourceHtml, firstSearchString);

            string resultString = Regex.Replace(elementOuterText, removeStr, "");
            resultString = Regex.Replace(resultString, removeHtmlPattern, "\t");
            // Example: "<p>Hi <b>you</b></p>" becomes "\tHi \tyou\t\t" and splits into "Hi " and
            // "you". The earlier removal of tabs matters because the tab is the only separator.
            // Pieces are not trimmed, and whitespace-only ones are dropped below.
            string[] outerHtmlArray = resultString.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);

            List<string> stringList = new List<string>();
            if (outerHtmlArray != null && outerHtmlArray.Length > 0)
            {
                for (int i = 0; i < outerHtmlArray.Length; i++)
                {
                    if (!string.IsNullOrWhiteSpace(outerHtmlArray[i]))
                    {
                        stringList.Add(outerHtmlArray[i]);
                    }
                }
            }

            return stringList.ToArray();
        }


        public static string GetElementOuterText(string sourceHtml, string firstSearchString)
        {
            int readOffset = 0;
            string elementOuterText = GetElementOuterText(sourceHtml, firstSearchString, out readOffset);
            return elementOuterText;
        }

        private static string GetElementOuterText(string sourceHtml, string firstSearchString, out int readOffset)
        {
            readOffset = 0;
            string outerText = string.Empty;
            // The scan starts at the first occurrence only. If the key is absent or the element
            // never balances, the result is empty and readOffset stays 0.
            int startIndex = sourceHtml.IndexOf(firstSearchString);

            int endIndex = 0;

            if (startIndex != -1)
            {
                List<string> elementQueue = new List<string>();
                for (int i = startIndex; i < sourceHtml.Length; i++)
                {
                    if (sourceHtml[i] == '<')
                    {
                        bool isEndElement = false;
                        int offset = 0;
                        string eleName = GetElementName(sourceHtml, i, ref isEndElement, ref offset);
                        if (isEndElement)
                        {
                            RemoveHtmlElement(elementQueue, eleName);
                            if (elementQueue.Count == 0)
                            {
                                // offset stops before the closing '>', so endIndex is the last
                                // name character. For "<li>a</li>" it is 8, and readOffset 8 - 0 +
                                // 2 = 10 covers that character and the '>'.
                                endIndex = i + offset;
                                break;
                            }
                        }
                        else elementQueue.Add(eleName);
                        i += offset;
                    }
                    else if (sourceHtml[i] == '/' && i + 1 < sourceHtml.Length)
                    {
                        // A '/' directly before '>' closes the most recently opened tag. This is
                        // how "<br/>" and "<br />" are balanced, since GetElementName stops at
                        // that '/'.
                        if (sourceHtml[i + 1] == '>' && elementQueue.Count > 0)
                        {
                            elementQueue.RemoveAt(elementQueue.Count - 1);
                            if (elementQueue.Count == 0)
                            {
                                // i is the '/' just before the final '>'.
                                endIndex = i;
                                break;
                            }
                        }
                    }
                }

                if (elementQueue.Count == 0 && endIndex > startIndex)
                {
                    readOffset = endIndex - startIndex + 2;
                    outerText = sourceHtml.Substring(startIndex, readOffset);
                }
            }

            return outerText;
        }


        private static void RemoveHtmlElement(List<string> elementQueue, string eleName)
        {
            // Removes entries from the newest back through the newest one with the same name, so
            // unclosed inner tags such as <p> are dropped. A name with no match empties the list,
            // which the caller takes as the element's end.
            for (int i = elementQueue.Count - 1; i >= 0; i--)
            {
                if (elementQueue[i].Equals(eleName, StringComparison.CurrentCultureIgnoreCase))
                {
                    elementQueue.RemoveAt(i);
                    break;
                }
                else elementQueue.RemoveAt(i);
            }
        }

        /// <summary>
        /// Reads the name after '&lt;' and skips leading spaces. A '/' before the name sets
        /// isEndElement, and the name ends at the first space, '/' or '&gt;' after it begins, so
        /// the '/' of a self-closing "&lt;br/&gt;" is left to the caller. offset returns the
        /// number of characters consumed.
        /// </summary>
        private static string GetElementName(string sourceHtml, int index, ref bool isEndElement, ref int offset)
        {
            string eleName = string.Empty;

            for (int i = index + 1; i < sourceHtml.Length; i++)
            {
                char c = sourceHtml[i];
                // Leading spaces are skipped while no name has been read, but they still count in
                // offset.
                if (c != ' ' || !string.IsNullOrEmpty(eleName))
                {
                    if (!string.IsNullOrEmpty(eleName) && (c == ' ' || c == '>' || c == '/'))
                        break;

                    if (c == '/')
                        isEndElement = true;
                    else
                        eleName += c;
                }

                offset += 1;
            }

            return eleName;
        }

        public static System.Drawing.Image GetImagefromUrl(string Url)
        {
            // The MemoryStream must stay open as long as the returned Image is used, because GDI+
            // may read from it after FromStream returns.
            return System.Drawing.Image.FromStream(new MemoryStream(GetImageBytes(Url)));
        }


        private static byte[] GetImageBytes(string url)
        {
            using (System.Net.WebClient wc = new System.Net.WebClient())
            {
                //设置网页的编码为UTF-8  
                wc.Encoding = System.Text.Encoding.UTF8;
                return wc.DownloadData(url);
            }
        }
    }
}
