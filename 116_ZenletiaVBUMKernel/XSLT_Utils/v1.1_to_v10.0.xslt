<?xml version="1.0" encoding="utf-8"?>
<!-- Brings an upgrade solution file written by an older version (Version 1.1 and later, before 10.0)
     to the current format: everything is copied as it stands and the Version attribute of the root
     VBUpgradeSolution becomes 10.0. Elements the current classes no longer read are skipped by
     XmlSerializer when the file is loaded. Parameters excelPath and name are passed by XslTransform
     and not used here. -->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform">
  <xsl:output method="xml" indent="yes" encoding="utf-8" />
  <xsl:param name="excelPath" select="''" />
  <xsl:param name="name" select="''" />

  <xsl:template match="/VBUpgradeSolution/@Version">
    <xsl:attribute name="Version">10.0</xsl:attribute>
  </xsl:template>

  <xsl:template match="@*|node()">
    <xsl:copy>
      <xsl:apply-templates select="@*|node()" />
    </xsl:copy>
  </xsl:template>
</xsl:stylesheet>
