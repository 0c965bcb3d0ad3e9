<?xml version="1.0" encoding="utf-8"?>
<!-- Turns an Excel 2003 XML spreadsheet written by XMLSpreadsheetReport into an HTML page of the
     report folder (HTMLReports): one section per worksheet, a row per Row, the cell styles kept as
     classes. Parameters: excelPath (the spreadsheet, relative to the page), name (page title). -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:ss="urn:schemas-microsoft-com:office:spreadsheet" exclude-result-prefixes="ss">
  <xsl:output method="html" indent="yes" encoding="utf-8" />
  <xsl:param name="excelPath" select="''" />
  <xsl:param name="name" select="''" />

  <xsl:template match="/">
    <html>
      <head>
        <title><xsl:value-of select="$name" /></title>
        <link rel="stylesheet" type="text/css" href="css/ReportStyle.css" />
      </head>
      <body>
        <div class="content">
          <h1><xsl:value-of select="$name" /></h1>
          <a href="{$excelPath}"><img src="css/images/excel.gif" alt="Xml Spreadsheet" />Xml Spreadsheet</a>
          <xsl:apply-templates select="ss:Workbook/ss:Worksheet" />
        </div>
      </body>
    </html>
  </xsl:template>

  <xsl:template match="ss:Worksheet">
    <h2><xsl:value-of select="@ss:Name" /></h2>
    <table class="report">
      <xsl:apply-templates select="ss:Table/ss:Row" />
    </table>
  </xsl:template>

  <xsl:template match="ss:Row">
    <tr>
      <xsl:if test="ss:Cell[1]/@ss:StyleID = 'total'">
        <xsl:attribute name="class">total</xsl:attribute>
      </xsl:if>
      <xsl:apply-templates select="ss:Cell" />
    </tr>
  </xsl:template>

  <xsl:template match="ss:Cell[@ss:StyleID = 'th']">
    <th><xsl:value-of select="ss:Data" /></th>
  </xsl:template>

  <xsl:template match="ss:Cell">
    <td>
      <xsl:choose>
        <xsl:when test="ss:Data/@ss:Type = 'Number'"><xsl:attribute name="class">number</xsl:attribute></xsl:when>
        <xsl:when test="@ss:StyleID = 'h1' or @ss:StyleID = 'h2' or @ss:StyleID = 'bold'"><xsl:attribute name="style">font-weight:800;</xsl:attribute></xsl:when>
      </xsl:choose>
      <xsl:value-of select="ss:Data" />
    </td>
  </xsl:template>
</xsl:stylesheet>
