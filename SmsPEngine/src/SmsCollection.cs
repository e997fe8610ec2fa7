/*
 * Typed list of Sms objects on top of CollectionBase, with lookups that pick out the parts of a
 * multipart message by their RefererNumber and SmsNumberOfPart values.
 */
using System;
using System.Collections.Generic;

namespace SmsP_Engine
{
	public class SmsCollection : System.Collections.CollectionBase
	{
		public Sms this[int item]
		{
			get { return this.GetItem(item); }
		}

		public void Add(Sms dataItem)
		{
			this.List.Add(dataItem);
		}

		public bool Remove(int index)
		{
			// An index outside 0..Count-1 returns false instead of throwing.
			if (index > Count - 1 || index < 0)
			{
				return false;
			}
			else
			{
				List.RemoveAt(index);
				return true;
			}
		}

        public bool Remove(Sms sms)
        {
            List.Remove(sms);
            return true;
        }

		private Sms GetItem(int index)
		{
			return ((Sms)this.List[index]);
		}

		public SmsCollection FindByReferer(int referer)
		{
			// The result is a new collection that holds the same Sms instances in list order; it
			// is empty, not null, when nothing matches.
			SmsCollection collection = new SmsCollection();
			foreach (Sms item in List)
			{
				if (item.RefererNumber.Equals(referer))
				{
					collection.Add(item);
				}
			}

			return collection;
		}

        /// <summary>
        /// Returns the first item whose part number and referer both match, or null when none does.
        /// </summary>
        public Sms FindByPart(int refer, int number)
        {
            foreach (Sms item in List)
            {
                if (item.SmsNumberOfPart.Equals(number))
                {
                    if (item.RefererNumber.Equals(refer))
                    {
                        return item;
                    }
                }
            }

            return null;
        }
    }
}
