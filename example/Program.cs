/*
 * Prints the result of each Gmethods helper for command-line input. The first argument is
 * URL-encoded and converted between Chinese scripts, and the other three read or rewrite a URL
 * query.
 */
using System;
using GarteTec;

class Program
{
    static void Main(string[] args)
    {
        Console.WriteLine(Gmethods.UrlEncode(args[0], "GB2312"));
        Console.WriteLine(Gmethods.UrlEncode(args[0], "UTF-8"));
        Console.WriteLine(Gmethods.UrlEncode2(args[0]));
        Console.WriteLine(Gmethods.ToSimplified(args[0]));
        Console.WriteLine(Gmethods.ToTraditional(args[0]));
        // Main needs at least four arguments: args[1] is the URL, args[2] the key, args[3] the
        // replacement value.
        Console.WriteLine(Gmethods.getQueryString(args[1], args[2]));
        Console.WriteLine(Gmethods.replaceQueryString(args[1], args[2], args[3]));
    }
}
