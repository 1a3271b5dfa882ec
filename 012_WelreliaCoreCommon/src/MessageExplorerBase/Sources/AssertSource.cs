/*
 * A generic base keeps one static instance for each closed source type, plus an ID and colours set
 * through Init. AssertSource builds on it and creates its single instance in a static constructor,
 * with the ID "AssertSource" and black text on light blue.
 */
using System;
using System.Collections.Generic;
using Welrelia.Core.Common.MessageExplorerBase.Interfaces;
using System.Drawing;

namespace Welrelia.Core.Common.MessageExplorerBase.Sources
{
    public abstract class AbstractSingletonSource<T> : Welrelia.Core.Common.MessageExplorerBase.AbstractClasses.AbstractSource
    {
        private string mID;
        private Color mBackColor;
        private Color mForeColor;
        /// <summary>
        /// Being static in a generic class, this field exists once per T, so each subclass has its
        /// own singleton slot.
        /// </summary>
        private static T mInstance;
        
        protected static T Instance
        {
            get { return mInstance; }
            set { mInstance = value; }
        }

        /// <summary>
        /// Until Init runs, ID is null and both colours are Color.Empty.
        /// </summary>
        public void Init(string id, Color foreClr, Color backClr)
        {
            mID = id;
            mForeColor = foreClr;
            mBackColor = backClr;
        }

        public override Color BackColor
        {
            get { return mBackColor; }
        }

        public override Color ForeColor
        {
            get { return mForeColor; }
        }

        public override string ID
        {
            get { return mID; }
        }

        public abstract override Dictionary<string, string> Parse(String msg);


    }

    public class AssertSource : AbstractSingletonSource<AssertSource>
    {
        static AssertSource()
        {
            // The static constructor runs before SingletonInstance is first read, so that property
            // returns the instance rather than null.
            AbstractSingletonSource<AssertSource>.Instance = new AssertSource();
        }

        private AssertSource()
        {
            Init("AssertSource", Color.Black, Color.LightBlue);
        }

        public static AssertSource SingletonInstance
        {
            get { return Instance; }
        }

        /// <summary>
        /// Ignores msg and returns a new dictionary with a single entry whose key and value are
        /// both empty.
        /// </summary>
        public override Dictionary<string, string> Parse(String msg)
        {
            Dictionary<String, String> dict = new Dictionary<string,string>();
            dict.Add("", "");
            return dict;
        }
    }
}
