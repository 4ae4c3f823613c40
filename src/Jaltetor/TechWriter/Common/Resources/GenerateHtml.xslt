<?xml version="1.0" encoding="utf-8"?>
<!--
  Turns the DocBook that Project.Build writes into the HTML pages of HtmlOutput.
  The result is one text: a "techwriter.toc" chunk holding <toc>, then one page a topic, each chunk
  starting on a line of its own with <DIV class="snip">FILE</DIV>. HtmlOutput fills each page into
  HtmlTemplate.html.
-->
<xsl:stylesheet version="1.0" xmlns:xsl="http://www.w3.org/1999/XSL/Transform"
    xmlns:d="http://docbook.org/ns/docbook" exclude-result-prefixes="d">

  <xsl:output method="html" indent="no" encoding="utf-8"/>

  <xsl:param name="license" select="'trial'"/>
  <xsl:param name="default" select="'index.html'"/>
  <xsl:param name="enableLinks" select="true()"/>
  <xsl:param name="maxlevels" select="3"/>
  <xsl:param name="tocText" select="'Table of Contents'"/>
  <xsl:param name="indexText" select="'Index'"/>
  <xsl:param name="overviewText" select="'Overview'"/>
  <xsl:param name="imageFolder" select="''"/>

  <xsl:variable name="indexFile" select="concat(substring-before(concat($default, '.'), '.'), '_index.html')"/>

  <xsl:template match="/d:article">
    <xsl:call-template name="snip">
      <xsl:with-param name="file" select="'techwriter.toc'"/>
    </xsl:call-template>
    <toc>
      <ul>
        <li><a href="{$default}"><xsl:value-of select="$overviewText"/></a></li>
        <xsl:apply-templates select="d:section[@role='topic']" mode="toc"/>
        <li><a href="{$indexFile}"><xsl:value-of select="$indexText"/></a></li>
      </ul>
    </toc>
    <xsl:call-template name="page">
      <xsl:with-param name="file" select="$default"/>
      <xsl:with-param name="title" select="d:title[1]"/>
    </xsl:call-template>
    <xsl:apply-templates select=".//d:section[@role='topic']" mode="page"/>
    <xsl:call-template name="snip">
      <xsl:with-param name="file" select="$indexFile"/>
    </xsl:call-template>
    <html><head><title><xsl:value-of select="$indexText"/></title></head><body>
      <h1><xsl:value-of select="$indexText"/></h1>
      <ul>
        <xsl:for-each select=".//d:section[@role='topic']">
          <xsl:sort select="d:title"/>
          <li><a href="{@xml:id}.html"><xsl:value-of select="d:title"/></a></li>
        </xsl:for-each>
      </ul>
      <xsl:call-template name="trial"/>
      <p class="footer"><xsl:value-of select="/d:article/d:titleabbrev"/></p>
    </body></html>
  </xsl:template>

  <xsl:template name="snip">
    <xsl:param name="file"/>
    <xsl:text>&#10;</xsl:text>
    <xsl:text disable-output-escaping="yes">&lt;DIV class="snip"&gt;</xsl:text>
    <xsl:value-of select="$file"/>
    <xsl:text disable-output-escaping="yes">&lt;/DIV&gt;</xsl:text>
  </xsl:template>

  <!-- Table of contents: the topics down to maxlevels. -->
  <xsl:template match="d:section" mode="toc">
    <li>
      <a href="{@xml:id}.html"><xsl:value-of select="d:title"/></a>
      <xsl:if test="d:section[@role='topic'] and count(ancestor::d:section) + 1 &lt; $maxlevels">
        <ul><xsl:apply-templates select="d:section[@role='topic']" mode="toc"/></ul>
      </xsl:if>
    </li>
  </xsl:template>

  <xsl:template match="d:section" mode="page">
    <xsl:call-template name="page">
      <xsl:with-param name="file" select="concat(@xml:id, '.html')"/>
      <xsl:with-param name="title" select="d:title"/>
    </xsl:call-template>
  </xsl:template>

  <xsl:template name="page">
    <xsl:param name="file"/>
    <xsl:param name="title"/>
    <xsl:call-template name="snip">
      <xsl:with-param name="file" select="$file"/>
    </xsl:call-template>
    <html><head><title><xsl:value-of select="$title"/></title></head><body>
      <h1><xsl:value-of select="$title"/></h1>
      <xsl:apply-templates select="d:section[@role='inline']"/>
      <xsl:if test="d:section[@role='topic']">
        <ul>
          <xsl:for-each select="d:section[@role='topic']">
            <li><a href="{@xml:id}.html"><xsl:value-of select="d:title"/></a></li>
          </xsl:for-each>
        </ul>
      </xsl:if>
      <xsl:call-template name="trial"/>
      <p class="footer"><xsl:value-of select="/d:article/d:titleabbrev"/></p>
    </body></html>
  </xsl:template>

  <xsl:template name="trial">
    <xsl:if test="$license = 'trial'">
      <div class="trial" style="background-image: url('{$imageFolder}/watermark.png')">
        <p><b>This document was created with the trial version of TechWriter.</b></p>
      </div>
    </xsl:if>
  </xsl:template>

  <!-- Inline sections and their content. -->
  <xsl:template match="d:section[@role='inline']">
    <div class="section">
      <xsl:apply-templates/>
    </div>
  </xsl:template>

  <xsl:template match="d:section[@role='inline']/d:title"><h3><xsl:apply-templates/></h3></xsl:template>
  <xsl:template match="d:info|d:titleabbrev|d:col"/>
  <xsl:template match="d:para"><p><xsl:apply-templates/></p></xsl:template>
  <xsl:template match="d:emphasis"><i><xsl:apply-templates/></i></xsl:template>
  <xsl:template match="d:emphasis[@role='strong' or @role='bold']"><b><xsl:apply-templates/></b></xsl:template>
  <xsl:template match="d:errortext"><span class="error" style="color: red"><xsl:apply-templates/></span></xsl:template>
  <xsl:template match="d:itemizedlist"><ul><xsl:apply-templates/></ul></xsl:template>
  <xsl:template match="d:orderedlist"><ol><xsl:apply-templates/></ol></xsl:template>
  <xsl:template match="d:listitem"><li><xsl:apply-templates/></li></xsl:template>
  <xsl:template match="d:simplelist[@type='inline']">
    <p>
      <xsl:for-each select="d:member">
        <xsl:if test="position() &gt; 1">, </xsl:if>
        <xsl:apply-templates/>
      </xsl:for-each>
    </p>
  </xsl:template>
  <xsl:template match="d:simplelist"><ul><xsl:apply-templates/></ul></xsl:template>
  <xsl:template match="d:member"><li><xsl:apply-templates/></li></xsl:template>
  <xsl:template match="d:variablelist"><dl><xsl:apply-templates/></dl></xsl:template>
  <xsl:template match="d:varlistentry"><xsl:apply-templates/></xsl:template>
  <xsl:template match="d:term"><dt><xsl:apply-templates/></dt></xsl:template>
  <xsl:template match="d:varlistentry/d:listitem"><dd><xsl:apply-templates/></dd></xsl:template>
  <xsl:template match="d:blockquote"><blockquote><xsl:apply-templates/></blockquote></xsl:template>
  <xsl:template match="d:programlisting"><pre><xsl:apply-templates/></pre></xsl:template>
  <xsl:template match="processing-instruction('lb')"><br/></xsl:template>
  <xsl:template match="d:programlisting/processing-instruction('lb')"><xsl:text>&#10;</xsl:text></xsl:template>

  <xsl:template match="d:informaltable">
    <table border="1" cellspacing="0" cellpadding="3">
      <xsl:apply-templates/>
    </table>
  </xsl:template>
  <xsl:template match="d:thead|d:tbody|d:tr|d:th|d:td">
    <xsl:element name="{local-name()}"><xsl:apply-templates/></xsl:element>
  </xsl:template>

  <xsl:template match="d:mediaobject">
    <xsl:for-each select="d:imageobject/d:imagedata[not(@role='print')]">
      <img src="{$imageFolder}/{@fileref}" alt="{@fileref}"/>
    </xsl:for-each>
  </xsl:template>

  <!-- Links to topics become links to their pages; a link into a topic goes to that topic's page. -->
  <xsl:template match="d:link[@linkend]">
    <xsl:variable name="target" select="//*[@xml:id = current()/@linkend]/ancestor-or-self::d:section[@role='topic'][1]"/>
    <xsl:choose>
      <xsl:when test="$enableLinks and $target">
        <a href="{$target/@xml:id}.html"><xsl:apply-templates/></a>
      </xsl:when>
      <xsl:otherwise><xsl:apply-templates/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>
  <xsl:template match="d:link[@*[local-name()='href']] | d:link[starts-with(@linkend, 'http:') or starts-with(@linkend, 'https:')]" priority="1">
    <xsl:choose>
      <xsl:when test="$enableLinks">
        <a href="{@*[local-name()='href'] | @linkend}"><xsl:apply-templates/></a>
      </xsl:when>
      <xsl:otherwise><xsl:apply-templates/></xsl:otherwise>
    </xsl:choose>
  </xsl:template>

</xsl:stylesheet>
