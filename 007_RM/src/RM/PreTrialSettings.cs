/*
 * Holds one integer span for the pre-trial phase, reachable through both a property and a get/set
 * method pair. It round-trips through a "PreTrial" XML element that has a "Span" child.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace RM
{
    class PreTrialSettings { 
		private int m_span;
        private int m_reserved;
        public int GetSpan()
        {
            return this.m_span;
        }
        public void SetSpan(int VALUE)
        {
            this.m_span = VALUE;
        }
		public int Span
		{
			get
			{
				return m_span;
			}
			set
			{
				m_span = value;
			}
		}

		public PreTrialSettings()
		{

		}

		public PreTrialSettings(System.Xml.Linq.XElement e)
		{
			// The explicit int cast throws if the "Span" child is missing or its text is not an
			// integer.
			m_span = (int)e.Element("Span");
		}

		public System.Xml.Linq.XElement ToXml()
		{
			System.Xml.Linq.XElement e = new System.Xml.Linq.XElement("PreTrial");
			e.Add(new System.Xml.Linq.XElement("Span", m_span));
			return e;
		}
	}
}
