/*
 * Keeps int values in a singly linked list of JoeNode objects that starts at head, with the length
 * kept by hand in count. Push links a node at the front, Add walks to the last node and links
 * after it, and GetNode walks from head to an index, which Get, Add and Remove build on. swap
 * copies every value into an array, swaps two of them and rebuilds the nodes, and sort repeats
 * adjacent swaps until a whole pass changes nothing.
 */
using System;

namespace DravoVia
{
    public class JoeList
    {
        private JoeNode head;
        /// <summary>
        /// Every method that links or unlinks a node updates this field, and GetNode and Remove
        /// trust it as the length.
        /// </summary>
        public int count;

        public JoeList()
        {

        }

        //push value on front of list
        public void Push(int value)
        {
            JoeNode node = new JoeNode();
            node.Value = value;
            node.Next = head;
            count++;
            head = node;
        }

        //add value to back of the list
        public void Add(int value)
        {
            if (head == null)
            {
                head = new JoeNode();
                head.Value = value;
                count = 1;
            }
            else
            {
                // A second list sharing this head is used only to call GetNode for the node at
                // count - 1, which is the last node.
                JoeList temp = new JoeList();
                temp.head = head;
                JoeNode traveller = temp.GetNode((uint)(count - 1));

                traveller.Next = new JoeNode();
                traveller.Next.Value = value;
                count++;
            }
        }


        public string PrintList()
        {
            JoeNode trav = head;
            string list = "";
            while (trav != null)
            {
                list += trav.Value.ToString() + ", ";
                trav = trav.Next;
            }
            return list;
        }

        public void Clear()
        {
            count = 0;
            head = null;
        }

        //get node at index n
        private JoeNode GetNode(uint n)
        {
            JoeNode trav = head;
            if (head == null) return null;
            if (n == 0) return head;
            // A one-node list has no node at any index above 0.
            if (head.Next == null) return null;

            for (int i = 0; i < n; i++)
            {
                if (trav == null) return null;
                trav = trav.Next;
            }
            return trav;
        }

        //removes node at index n
        public void Remove(uint x) //removes value at index n
        {
            if (count == 0) return;
            if (count == 1) { Clear(); return; }

            //Stitch togeter
            if (x > 0)
            {
                // Indexes past the end leave the list unchanged.
                if (x >= count) return;
                JoeList listN = new JoeList();
                JoeList listNminusOne = new JoeList();
                listN.head = head;
                listNminusOne.head = head;
                // For 5, 7, 9 with x = 1, node 0 (5) is linked to node 2 (9), leaving 5, 9. When x
                // is the last index, GetNode(x + 1) is null and node x - 1 becomes the tail.
                listN.head = listN.GetNode(x + 1);
                listNminusOne.head = listNminusOne.GetNode(x - 1);
                listNminusOne.head.Next = listN.head;
                count--;
            }
            else
            {
                head = head.Next;
                count--;
            }
        }

        //return count
        public int GetCount()
        {
            return count;
        }

        public int Get(uint x)
        {
            // Throws when the index is past the end, and walks the list a second time to read the
            // value.
            if (GetNode(x) == null) { throw new ArgumentOutOfRangeException(x.ToString()); }
            else { return GetNode(x).Value; }
        }
        public void swap(uint index1, uint index2)
        {
            // The values are copied out, swapped in the array, and the whole list is rebuilt from
            // it; count keeps its value because the length does not change.
            int[] vals = new int[this.count];
            for (uint i = 0; i < this.count; i++)
            {
                vals[i] = Get(i);
            }

            int temp = vals[index1];
            vals[index1] = vals[index2];
            vals[index2] = temp;

            JoeList list = new JoeList();
            for (uint i = 0; i < this.count; i++)
            {
                list.Add(vals[i]);
            }
            head = list.head;
        }
        public void sort()
        {
            // Bubble sort into ascending order: each pass swaps neighbours that are out of order,
            // and passes repeat until one makes no swap.
            bool a = true;
            while (a)
            {
                a = false;
                for (uint x = 0; x < count; x++)
                {
                    if ((x + 1) < count)
                        if (Get(x) > Get(x + 1)) { swap(x, x + 1); a = true; }
                }
            }
        }
    }

    //Node class holds value and a reference the the next value
    public class JoeNode
    {
        //class variables
        public int Value;
        public JoeNode Next;

        public JoeNode()
        {

        }
    }
}
