<?xml version="1.0" encoding="utf-8"?>
<!--
  Prepares the DocBook that Project.Build writes for RtfOutput, which walks it with its d: queries:
  the DocBook is kept as it is, but for indented blocks (blockquote), whose content RtfOutput renders in place,
  error texts (a missing description), which become bold paragraphs, and images without a role (those
  inserted into annotations), which RtfOutput prints only with role="print".
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:d="http://docbook.org/ns/docbook">

  <xsl:output method="xml" indent="no" encoding="utf-8"/>

  <xsl:template match="@*|node()">
    <xsl:copy><xsl:apply-templates select="@*|node()"/></xsl:copy>
  </xsl:template>

  <xsl:template match="d:blockquote">
    <xsl:apply-templates/>
  </xsl:template>

  <xsl:template match="d:errortext">
    <para xmlns="http://docbook.org/ns/docbook"><emphasis role="strong"><xsl:apply-templates/></emphasis></para>
  </xsl:template>

  <xsl:template match="d:imagedata[not(@role)]">
    <xsl:copy><xsl:apply-templates select="@*"/><xsl:attribute name="role">print</xsl:attribute></xsl:copy>
  </xsl:template>

</xsl:stylesheet>
