/*
 * Builds, merges, splits and joins lists of strings. AddUnique and MergeInto take the target list
 * by ref and create it when it is null, so the caller receives the new list. Splitting goes
 * through SplitToList, and SplitByCommas supplies both the ASCII and the full-width comma as
 * separators. JoinList hands the list as an array to ValueComparison.TextFileHelper.JoinStrings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

#pragma warning disable CS1591

namespace StringListUtilities
{
    partial class StringListHelper{
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddUnique(ref List<string> list, object item) {
            if(list == null) {
                list = new List<string>();
            }
            // The item is cast to string, so a non-string item throws InvalidCastException, while
            // null passes the cast and is added at most once.
            if(!list.Contains(((string)(item)))) {
                list.Add(((string)(item)));
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void MergeInto(ref List<string> target,List<string> source,bool allowDuplicates) {
            if(target == null) {
	            target = new List<string>();
	        }
	        if(source == null) {
	            return;
	        }
	        if(allowDuplicates) {
	            // The Count check only skips an empty AddRange; either way the method ends here.
	            if(source.Count > 0) {
		            target.AddRange(source);
		            return;
		        }
	        } else {
	            // Each value is checked against the growing target, so repeats inside source are
	            // dropped too: target [a] with source [a,b,b] gives [a,b].
	            foreach(string value in source) {
		            if(!target.Contains(value)) {
		                target.Add(value);
		            }
	            }
	        }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static List<string> SplitByCommas(object text,bool keepEmpty) {
            return SplitToList(text,new char[]{',', '，'},keepEmpty);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static List<string> SplitToList(object text,object separators,bool keepEmpty) {
            List<string> tool = new List<string>();
	        string[] strArray = ((((string)(text))).Split(((char[])(separators))));
	        foreach(string s in strArray) {
	            // Pieces that are blank after trimming count as empty, but kept pieces stay
	            // untrimmed: "a, ,b" with keepEmpty false gives ["a","b"].
	            if(keepEmpty || s.Trim().Length != 0) {
		            tool.Add(s);
		        }
	        }
	        return tool;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static string JoinList(List<string> list,object separator) {
            // A null list yields an empty string instead of reaching JoinStrings.
            if(list == null) {
                return "";
            }
            return ValueComparison.TextFileHelper.JoinStrings(list.ToArray(),separator,false,false);
        }
    }
}
