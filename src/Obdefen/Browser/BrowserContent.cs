/*
 * Pairs a content string with its ContentType tag, both set by the constructor.
 */
using System;
using UnityEngine;

namespace Obdefen.Browser
{
    public struct BrowserContent
    {
        public ContentType Type;
        public string Content;

        public BrowserContent(ContentType type, string content)
        {
            Type = type;
            Content = content;
        }
    }
}
