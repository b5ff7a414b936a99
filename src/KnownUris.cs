/*
 * Public catalog of thirty-two static readonly Uri fields, so each is assigned only during type
 * initialization and every caller shares the same instances. Most are numbered Link01 through
 * Link32. Four positions carry names instead: DocsPage, DownloadPage, IssuesPage and StorePage. A
 * Uri cannot be changed after it is created, so sharing these values never lets one caller alter
 * what another sees.
 */
using System;

public static class KnownUris
{
    public static readonly Uri Link01;
    /// <summary>
    /// Named entry in slot two; slots nine, fourteen and eighteen are named the same way.
    /// </summary>
    public static readonly Uri DocsPage;
    public static readonly Uri Link03;
    public static readonly Uri Link04;
    public static readonly Uri Link05;
    public static readonly Uri Link06;
    public static readonly Uri Link07;
    public static readonly Uri Link08;
    public static readonly Uri DownloadPage;
    public static readonly Uri Link10;
    public static readonly Uri Link11;
    public static readonly Uri Link12;
    public static readonly Uri Link13;
    public static readonly Uri IssuesPage;
    public static readonly Uri Link15;
    public static readonly Uri Link16;
    public static readonly Uri Link17;
    public static readonly Uri StorePage;
    public static readonly Uri Link19;
    public static readonly Uri Link20;
    public static readonly Uri Link21;
    public static readonly Uri Link22;
    public static readonly Uri Link23;
    public static readonly Uri Link24;
    public static readonly Uri Link25;
    public static readonly Uri Link26;
    public static readonly Uri Link27;
    public static readonly Uri Link28;
    public static readonly Uri Link29;
    public static readonly Uri Link30;
    public static readonly Uri Link31;
    public static readonly Uri Link32;
}
