<?xml version="1.0" encoding="utf-8"?>
<!--
  Prepares the DocBook that Project.Build writes for RtfOutput, which walks it with its d: queries:
  the DocBook is kept as it is.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:d="http://docbook.org/ns/docbook">

  <xsl:output method="xml" indent="no" encoding="utf-8"/>

  <xsl:template match="@*|node()">
    <xsl:copy><xsl:apply-templates select="@*|node()"/></xsl:copy>
  </xsl:template>

</xsl:stylesheet>
